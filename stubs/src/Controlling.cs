// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
using System.Collections;

namespace RConnect.Definitions.Controlling
{
	public interface IControllingProject : IProject
	{
		IKostkreis GetKostkreisAt(int index);
	}

	public interface IKostkreis
	{
		IKostenstellenVerwaltung GetKostenstellen();
	}

	public interface IKostenstellenVerwaltung : IDisposable, IEnumerable
	{
	}

	public interface IKostenstelle
	{
		int Nummer { get; }
		bool Bereich { get; }
		string GetBezeichnung();
		bool IsAbgerechnet(out DateTime abgerechnetBis);
	}
}

namespace RConnect.Definitions.Controlling
{
	using System.Collections.Generic;
	using System.Linq;
	using RConnect.Definitions.Lohn;

	/// <summary>Kostenrechnung des Mandanten: seine &lt;Kostkreis&gt;-Einträge (0: Kostenstellen, 1: Kostenträger).</summary>
	internal class ControllingProjekt : IControllingProject
	{
		private readonly Firma _firma;

		internal ControllingProjekt(Firma firma) => _firma = firma;

		public bool IsAbstract => false;

		public IKostkreis GetKostkreisAt(int index) =>
			_firma.Kinder("Kostkreis").Skip(index).Select(k => new Kostkreis(_firma.Db, k)).FirstOrDefault();

		public void Dispose()
		{
		}
	}

	internal class Kostkreis : Knoten, IKostkreis, IKostenstellenVerwaltung
	{
		internal Kostkreis(Datenbank db, System.Xml.Linq.XElement element) : base(db, element)
		{
		}

		public IKostenstellenVerwaltung GetKostenstellen() => this;

		public IEnumerator GetEnumerator() => Kinder("Kostenstelle").Select(k => new Kostenstelle(Db, k)).GetEnumerator();
	}

	internal class Kostenstelle : Knoten, IKostenstelle
	{
		internal Kostenstelle(Datenbank db, System.Xml.Linq.XElement element) : base(db, element)
		{
		}

		public int Nummer => Int("Nummer");
		public bool Bereich => Bool("Bereich");
		public string GetBezeichnung() => Text("Bezeichnung");

		public bool IsAbgerechnet(out DateTime abgerechnetBis)
		{
			abgerechnetBis = Datum("AbgerechnetBis");
			return abgerechnetBis != DateTime.MinValue;
		}
	}
}
