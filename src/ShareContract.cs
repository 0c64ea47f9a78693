using System;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel.Email;

namespace NewsDark.Common
{
    /// <summary>
    /// Title, description and link are fixed at construction and are only read when the share pane
    /// asks for data.
    /// </summary>
    public class ShareContract
    {
        private string _title;
        private string _description;
        private Uri _url;

        public string Title
        {
            get { return this._title; }
        }

        public string Description
        {
            get { return this._description; }
        }

        public Uri Url
        {
            get { return this._url; }
        }

        public ShareContract(string title, string description, Uri shareUri)
        {
            this._title = title;
            this._description = description;
            this._url = shareUri;
        }

        /// <summary>
        /// Initiates the sharing process.
        /// </summary>
        public void ShareContent()
        {
            //
            // Unregister the current event handler in case the page has been revisited.
            //
            if (_handler != null)
            {
                // Without this removal, each visit would add a handler and every one would write
                // into the same request.
                DataTransferManager.GetForCurrentView().DataRequested -= _handler;
            }

            //
            // Register for the sharing event
            //
            _handler = new TypedEventHandler<DataTransferManager, DataRequestedEventArgs>(this.ShareLinkHandler);
            // The handler must be attached before ShowShareUI, because the pane raises
            // DataRequested to obtain its content.
            DataTransferManager.GetForCurrentView().DataRequested += _handler;

            //
            // Kick off the sharing process
            //
            DataTransferManager.ShowShareUI();
        }

        /// <summary>
        /// Static, so the field is shared by every ShareContract. It holds the most recently
        /// registered handler, which lets the next call remove it even when that call comes from a
        /// new instance. The delegate also keeps its instance alive until it is replaced.
        /// </summary>
        private static TypedEventHandler<DataTransferManager, DataRequestedEventArgs> _handler;

        /// <summary>
        /// This is the event handler for for DataTransferManager.DataRequested event.
        /// It provides the sender (Data Transfer Manager) and the event object 
        /// which you can use to access the property bag and set the data package.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShareLinkHandler(DataTransferManager sender, DataRequestedEventArgs e)
        {
            // This runs on each share request and copies the stored values into the data package.
            DataRequest request = e.Request;

            //
            // The title is mandatory. The request will fail without a title.
            //
            request.Data.Properties.Title = this.Title;

            //
            // By default, the description is optional. The request will 
            // succeed even without a description.
            //
            request.Data.Properties.Description = this.Description;

            // ======================== Share a link by using request.Data.SetUri() ========================= //
            //
            // Populate the DataPackage with the link using request.Data.SetUri().
            //
            request.Data.SetUri(this.Url);
        }
    }
}
