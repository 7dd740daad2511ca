using System;

using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.RConnect;
using Common.Business.Lohn.Data.Provider.Xsd;

namespace Common.Business.Lohn.Data.Provider.Factory
{
    /// <summary>
    /// Factory um die DataProvider vom Typ Contract zu erzeugen
    /// </summary>
    public static class DataProviderFactory
    {
        #region Fields

        /// <summary>
        /// Each lock object serializes construction of one provider kind and guards only the
        /// constructor call. The returned instances are not protected by these locks once created.
        /// </summary>
        private static Object _LockObjectPortalMessageRConnectDataProvider = new Object();

        private static Object _LockObjectLohnbaseXsdDataProvider = new Object();

        private static Object _LockObjectPersonalRConnectDataProvider = new Object();

        private static Object _LockObjectPersonalXsdDataProvider = new Object();

        private static Object _LockObjectXsdDataProvider = new Object();

        #endregion Fields

        #region Methods

        /// <summary>
        /// Erzeugt den LohnbaseXsdDataProvider
        /// </summary>
        /// <param name="uri">Resource</param>
        /// <returns>LohnbaseXsdDataProvider</returns>
        public static ILohnbaseXsdDataProvider CreateLohnbaseXsdDataProvider(
            String uri)
        {
            // The internal method yields the concrete LohnbaseXsdDataProvider. This public entry
            // exposes it only through ILohnbaseXsdDataProvider.
            return CreateLohnbaseXsdDataProviderImplementation(uri);
        }

        /// <summary>
        /// Erzeugt einen PersonalLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static IPersonalLohnRConnectDataProvider CreatePersonalLohnRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType,
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // A new PersonalXsdDataProvider is built from the two URIs on every call. Nothing is
            // cached, so two returned RConnect providers never share an XSD provider through this
            // overload.
            return CreatePersonalLohnRConnectDataProvider(
                user,
                password,
                detectConnectionType,
                CreatePersonalXsdDataProvider(
                    personalXsdUri,
                    lohnbaseXsdUri));
        }

        /// <summary>
        /// Erzeugt einen PersonalLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static IPersonalLohnRConnectDataProvider CreatePersonalLohnRConnectDataProvider(
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // Empty user and password with connection type detection off. How empty credentials
            // are handled is up to the RConnectDataProvider base constructor.
            return CreatePersonalLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                false,
                personalXsdUri,
                lohnbaseXsdUri);
        }

        /// <summary>
        /// Erzeugt einen PersonalLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="personalXsdDataProvider">IPersonalXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static IPersonalLohnRConnectDataProvider CreatePersonalLohnRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType,
            IPersonalXsdDataProvider personalXsdDataProvider)
        {
            // The lock covers only the constructor, so concurrent callers receive separate
            // instances and are held only while one is being built.
            lock (_LockObjectPersonalRConnectDataProvider)
            {
                return new PersonalLohnRConnectDataProvider(
                    user,
                    password,
                    detectConnectionType,
                    personalXsdDataProvider);
            }
        }

        /// <summary>
        /// Erzeugt einen PersonalLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="personalXsdDataProvider">IPersonalXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static IPersonalLohnRConnectDataProvider CreatePersonalLohnRConnectDataProvider(
            IPersonalXsdDataProvider personalXsdDataProvider)
        {
            // Same defaults as the URI overload: empty credentials and no connection type
            // detection.
            return CreatePersonalLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                false,
                personalXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt einen PersonalLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="personalXsdDataProvider">IPersonalXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static IPersonalLohnRConnectDataProvider CreatePersonalLohnRConnectDataProvider(
            Boolean detectConnectionType,
            IPersonalXsdDataProvider personalXsdDataProvider)
        {
            // Empty credentials, but the caller decides whether the connection type is detected.
            return CreatePersonalLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                detectConnectionType,
                personalXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt einen PersonalXsdDataProvider
        /// </summary>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalXsdDataProvider</returns>
        public static IPersonalXsdDataProvider CreatePersonalXsdDataProvider(
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // Serialized with LohnFirmaXsdDataProvider creation, which uses this same lock object.
            lock (_LockObjectPersonalXsdDataProvider)
            {
                return new PersonalXsdDataProvider(
                    personalXsdUri,
                    lohnbaseXsdUri);
            }
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static ILohnFirmaLohnRConnectDataProvider CreateLohnFirmaLohnRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType,
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // The LohnFirma variant takes the same Personal and Lohnbase URI pair as the Personal
            // variant. It wraps them in a LohnFirmaXsdDataProvider instead.
            return CreateLohnFirmaLohnRConnectDataProvider(
                user,
                password,
                detectConnectionType,
                CreateLohnFirmaXsdDataProvider(
                    personalXsdUri,
                    lohnbaseXsdUri));
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static ILohnFirmaLohnRConnectDataProvider CreateLohnFirmaLohnRConnectDataProvider(
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // Empty credentials and no connection type detection, matching the Personal overload.
            return CreateLohnFirmaLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                false,
                personalXsdUri,
                lohnbaseXsdUri);
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="firmaXsdDataProvider">ILohnFirmaXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static ILohnFirmaLohnRConnectDataProvider CreateLohnFirmaLohnRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType,
            ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            // This reuses the Personal RConnect lock object. Building a LohnFirma provider and
            // building a Personal provider therefore wait for each other.
            lock (_LockObjectPersonalRConnectDataProvider)
            {
                return new LohnFirmaLohnRConnectDataProvider(
                    user,
                    password,
                    detectConnectionType,
                    firmaXsdDataProvider);
            }
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="firmaXsdDataProvider">ILohnFirmaXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static ILohnFirmaLohnRConnectDataProvider CreateLohnFirmaLohnRConnectDataProvider(
            ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            // Empty credentials and no connection type detection.
            return CreateLohnFirmaLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                false,
                firmaXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaLohnDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <param name="firmaXsdDataProvider">ILohnFirmaXsdDataProvider</param>
        /// <returns>PersonalLohnRConnectDataProvider</returns>
        public static ILohnFirmaLohnRConnectDataProvider CreateLohnFirmaLohnRConnectDataProvider(
            Boolean detectConnectionType,
            ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            // Empty credentials; connection type detection is chosen by the caller.
            return CreateLohnFirmaLohnRConnectDataProvider(
                String.Empty,
                String.Empty,
                detectConnectionType,
                firmaXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt einen LohnFirmaXsdDataProvider
        /// </summary>
        /// <param name="personalXsdUri">Resource</param>
        /// <param name="lohnbaseXsdUri">Resource</param>
        /// <returns>PersonalXsdDataProvider</returns>
        public static ILohnFirmaXsdDataProvider CreateLohnFirmaXsdDataProvider(
            String personalXsdUri,
            String lohnbaseXsdUri)
        {
            // Shares the Personal XSD lock, so Personal and LohnFirma XSD providers are never
            // constructed at the same time through this factory.
            lock (_LockObjectPersonalXsdDataProvider)
            {
                return new LohnFirmaXsdDataProvider(
                    personalXsdUri,
                    lohnbaseXsdUri);
            }
        }

        /// <summary>
        /// Erzeugt einen PortalMessageDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="detectConnectionType">true: Verbindungstyp wird ermittelt</param>
        /// <returns>PortalMessageRConnectDataProvider</returns>
        public static IPortalMessageRConnectDataProvider CreatePortalMessageRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType)
        {
            // Only the constructor runs under the lock; the new provider holds the credentials as
            // given.
            lock (_LockObjectPortalMessageRConnectDataProvider)
            {
                return new PortalMessageRConnectDataProvider(
                    user,
                    password,
                    detectConnectionType);
            }
        }

        /// <summary>
        /// Erzeugt einen PortalMessageDataProvider der mit RConnect verbunden ist
        /// </summary>
        /// <returns>PortalMessageRConnectDataProvider</returns>
        public static IPortalMessageRConnectDataProvider CreatePortalMessageRConnectDataProvider()
        {
            // Empty credentials and no connection type detection.
            return CreatePortalMessageRConnectDataProvider(
                String.Empty,
                String.Empty,
                false);
        }

        /// <summary>
        /// Erzeugt die RConnectDataProvider
        /// </summary>
        /// <param name="personalLohnDataProvider">IPersonalLohnRConnectDataProvider</param>
        /// <param name="firmaLohnDataProvider">ILohnFirmaLohnRConnectDataProvider</param>
        /// <param name="portalMessageDataProvider">IPortalMessageRConnectDataProvider</param>
        /// <param name="personalXsdDataProvider">IPersonalXsdDataProvider</param>
        /// <param name="firmaXsdDataProvider">ILohnFirmaXsdDataProvider</param>
        public static void CreateRConnectDataProvider(
            out IPersonalLohnRConnectDataProvider personalLohnDataProvider,
            out ILohnFirmaLohnRConnectDataProvider firmaLohnDataProvider,
            out IPortalMessageRConnectDataProvider portalMessageDataProvider,
            IPersonalXsdDataProvider personalXsdDataProvider,
            ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            // All three out parameters are assigned unconditionally. Each provider is created with
            // empty credentials and detection off, and the two XSD providers are passed through
            // unchanged.
            personalLohnDataProvider =
                CreatePersonalLohnRConnectDataProvider(
                personalXsdDataProvider);

            portalMessageDataProvider =
                CreatePortalMessageRConnectDataProvider();

            firmaLohnDataProvider =
                CreateLohnFirmaLohnRConnectDataProvider(
                firmaXsdDataProvider);
        }

        /// <summary>
        /// Erzeugt den XsdDataProvider
        /// </summary>
        /// <param name="uri">Resource</param>
        /// <returns>XsdDataProvider</returns>
        public static IXsdDataProvider CreateXsdDataProvider(
            String uri)
        {
            // Serialized only against other XsdDataProvider creations.
            lock (_LockObjectXsdDataProvider)
            {
                return new XsdDataProvider(uri);
            }
        }

        /// <summary>
        /// Internal so callers in this assembly can get the concrete type. The lock is separate
        /// from the XSD locks used for Personal and LohnFirma.
        /// </summary>
        internal static LohnbaseXsdDataProvider CreateLohnbaseXsdDataProviderImplementation(
            String uri)
        {
            lock (_LockObjectLohnbaseXsdDataProvider)
            {
                return new LohnbaseXsdDataProvider(uri);
            }
        }

        #endregion Methods
    }
}
