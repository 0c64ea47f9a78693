// Stand-in for the Windows share pane and the Windows Runtime types that ShareContract.cs uses;
// these machines have no Windows Runtime. ShowShareUI asks for data and prints what was shared.
using System;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.UI.Xaml.Controls
{
}

namespace Windows.ApplicationModel.Email
{
}

namespace Windows.ApplicationModel.DataTransfer
{
    public class DataTransferManager
    {
        private static DataTransferManager _current = new DataTransferManager();

        public event Windows.Foundation.TypedEventHandler<DataTransferManager, DataRequestedEventArgs> DataRequested;

        public static DataTransferManager GetForCurrentView()
        {
            // Every call returns one static instance, unlike Windows, which returns the manager
            // for the current view.
            return _current;
        }

        /// <summary>
        /// Raises DataRequested with an empty package, then prints what was shared.
        /// </summary>
        public static void ShowShareUI()
        {
            DataRequestedEventArgs e = new DataRequestedEventArgs();
            // In this stub the handlers run synchronously, whereas Windows ShowShareUI opens the
            // share pane and the system raises DataRequested afterwards.
            _current.DataRequested?.Invoke(_current, e);
            DataPackage data = e.Request.Data;
            if (string.IsNullOrEmpty(data.Properties.Title))
            {
                Console.WriteLine("Share failed: the request has no title.");
            }
            else
            {
                Console.WriteLine("Shared: {0} | {1} | {2}", data.Properties.Title, data.Properties.Description, data.Uri);
            }
        }
    }

    public class DataRequestedEventArgs
    {
        private DataRequest _request = new DataRequest();

        public DataRequest Request
        {
            get { return this._request; }
        }
    }

    public class DataRequest
    {
        private DataPackage _data = new DataPackage();

        public DataPackage Data
        {
            get { return this._data; }
        }
    }

    public class DataPackage
    {
        private DataPackagePropertySet _properties = new DataPackagePropertySet();
        private Uri _uri;

        public DataPackagePropertySet Properties
        {
            get { return this._properties; }
        }

        internal Uri Uri
        {
            get { return this._uri; }
        }

        public void SetUri(Uri value)
        {
            this._uri = value;
        }
    }

    public class DataPackagePropertySet
    {
        public string Title { get; set; }

        public string Description { get; set; }
    }
}
