/*
 * Uses the stub share pane to check that ShareContract shares its title, description and link, and
 * that a newer contract's handler is the only one that fills the package.
 */
using System;
using System.IO;
using NewsDark.Common;
using Windows.ApplicationModel.DataTransfer;
using Xunit;

namespace NewsDark.Tests
{
    public class ShareContractTests
    {
        [Fact]
        public void ShareContentSharesTitleDescriptionAndLink()
        {
            StringWriter output = new StringWriter();
            // ShowShareUI writes its result with Console.WriteLine, so redirecting Console.Out
            // captures the shared line.
            Console.SetOut(output);
            new ShareContract("Story", "About it", new Uri("https://example.com/a")).ShareContent();
            Assert.Equal("Shared: Story | About it | https://example.com/a", output.ToString().Trim());
        }

        [Fact]
        public void SharingAgainRemovesTheEarlierHandler()
        {
            new ShareContract("Old", "old", new Uri("https://example.com/old")).ShareContent();
            string titleSeen = "not run";
            DataPackage data = null;
            DataTransferManager.GetForCurrentView().DataRequested += (sender, e) =>
            {
                titleSeen = e.Request.Data.Properties.Title;
                data = e.Request.Data;
            };
            new ShareContract("New", "new", new Uri("https://example.com/new")).ShareContent();
            // A null here means no earlier handler wrote a title before this handler ran; the same
            // package later reads New.
            Assert.Null(titleSeen);
            Assert.Equal("New", data.Properties.Title);
        }
    }
}
