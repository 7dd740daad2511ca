using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
	/// <summary>
	/// ModelsToPersonalMapper for Personal
	/// </summary>
	internal class PersonalMapper<T>
		: ModelsToPersonalMapper<T>
		where T : Personal
	{
		#region Private Fields

		/// <summary>
		/// Child mapper for the whole Kunde subtree, held for the lifetime of this mapper.
		/// </summary>
		private KundeMapper<PersonalKunde> _kundeMapper;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PersonalMapper{T}"/> class.
		/// Im Construktor wird auch gleich der KundeMapper instazniert.
		/// </summary>
		/// <param name="mandantenNr">Mandantennummer des Personals.</param>
		/// <param name="arbeitnehmerId">Arbeitnehmer ID des Personals.</param>
		/// <param name="betreffBeginn">Betreffungsbeginn des Personals.</param>
		/// <param name="models">Whitelist der Models mit den Personaldaten.</param>
		/// <param name="personalXsdDataProvider">Datenzugriff für das Personal.</param>
		internal PersonalMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(null, models, personalXsdDataProvider)
		{
			// Created once here and reused by every Map call. The base gets null as its model id,
			// and the KundeMapper receives whatever ModelId the base then exposes.
			_kundeMapper = new KundeMapper<PersonalKunde>(mandantenNr, arbeitnehmerId, betreffBeginn, ModelId, models, personalXsdDataProvider);
		}

		#endregion

		#region Protected Properties

		/// <inheritdoc />
		protected override string PersonalPropertyName
		{
			get { return "Personal"; }
		}

		#endregion

		#region Public Methods

		/// <inheritdoc />
		public override T Map()
		{
			// Lazy Mapping
			Personal result = (Personal)MapLazy();

			// Kunde
			result.Kunde = _kundeMapper.Map();

			return (T)result;
		}

		/// <inheritdoc />
		public override T MapLazy()
		{
			// The lazy result is only the root with a fixed Version and no Kunde. Map adds the
			// Kunde subtree on top of it.
			return (T)new Personal() { Version = "2015_2" };
		}

		#endregion
	}
}
