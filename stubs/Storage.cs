// Stand-in for XNA's Storage (the console's memory units), which MonoGame does not have. It stores
// real files: the one device is a save root folder, and a container is a folder under it. The save
// root is the SAVEAMERICA_SAVE_ROOT environment variable, or else the user's data folder. When the
// root cannot be made, no device is selected.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private readonly string root;

        private StorageDevice(string root)
        {
            this.root = root;
        }

        public bool IsConnected { get { return Directory.Exists(root); } }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            string root = Environment.GetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SaveAmerica");
            StorageDevice device;
            try
            {
                Directory.CreateDirectory(root);
                device = new StorageDevice(root);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                device = null;
            }
            return Complete(device, callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(root, displayName);
            Directory.CreateDirectory(folder);
            return Complete(new StorageContainer(folder), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedResult)result).Value;
        }

        /// <summary>
        /// Every result here is already complete before Begin returns, and the callback runs inside
        /// the Begin call, whereas in XNA these operations finish asynchronously.
        /// </summary>
        private static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            CompletedResult result = new CompletedResult(value, state);
            if (callback != null)
                callback(result);
            return result;
        }

        private class CompletedResult : IAsyncResult
        {
            public readonly object Value;

            public CompletedResult(object value, object state)
            {
                Value = value;
                AsyncState = state;
            }

            public object AsyncState { get; }
            public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(folder, file), fileMode);
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        /// <summary>
        /// Dispose does nothing here, because files go straight to disk; XNA commits a container's
        /// changes only when the container is disposed.
        /// </summary>
        public void Dispose() { }
    }
}
