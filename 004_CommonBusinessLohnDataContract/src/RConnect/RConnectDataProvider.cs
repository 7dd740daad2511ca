/*
 * Holds one library connection and one lock context, and every step can be repeated without
 * effect. CreateRConnect connects once, LockRConnect takes a context, UnlockRConnect disposes it
 * and unlocks, and CloseRConnect unlocks and disposes the library. Dispose runs CloseRConnect, so
 * a using block releases both.
 */
using System;
using RConnect.Definitions;

namespace Common.Business.Lohn.Data.Contract.RConnect
{
    /// <summary>
    /// Verbindung zum Lohn (RConnect): öffnen, sperren, entsperren, schließen.
    /// Ist der Lohn nicht erreichbar, liefert <see cref="GetLibrary"/> null.
    /// </summary>
    public class RConnectDataProvider : IDisposable
    {
        private readonly string _user;
        private readonly string _password;
        private readonly bool _detectConnectionType;
        private IBOLibrary _library;
        private IContext _context;

        /// <param name="detectConnectionType">Verbindungstyp wird ermittelt: nach Shared auch Http versuchen.</param>
        public RConnectDataProvider(string user, string password, bool detectConnectionType)
        {
            // Null credentials become empty strings before they are passed to ConnectToLibrary.
            _user = user ?? string.Empty;
            _password = password ?? string.Empty;
            _detectConnectionType = detectConnectionType;
        }

        public void CreateRConnect()
        {
            // A second call keeps the existing library, even one created with the Http type.
            if (_library != null)
                return;

            try
            {
                _library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.Shared, _user, _password, null);
                // Http is tried only when Shared returned null and detection is on. An exception
                // from Shared jumps to the catch and skips Http.
                if (_library == null && _detectConnectionType)
                    _library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.Http, _user, _password, null);
            }
            catch (Exception)
            {
                // Any exception leaves _library null, and GetLibrary reports that null to callers
                // instead of the exception.
                _library = null;
            }
        }

        public IBOLibrary GetLibrary()
        {
            return _library;
        }

        public void LockRConnect()
        {
            // No context is taken without a library. A second call keeps the first context, so
            // several Lock calls need only one unlock.
            if (_library != null && _context == null)
                _context = _library.Lock();
        }

        public void UnlockRConnect()
        {
            if (_context == null)
                return;

            // The context is disposed and cleared before the library's UnLock is called.
            _context.Dispose();
            _context = null;
            _library.UnLock();
        }

        public void CloseRConnect()
        {
            // Unlocking first releases an open lock before the library is disposed.
            UnlockRConnect();
            _library?.Dispose();
            _library = null;
        }

        public void Dispose()
        {
            CloseRConnect();
        }
    }
}
