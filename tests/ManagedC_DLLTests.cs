/*
 * Runs one xUnit fact per ManagedC_DLL wrapper, comparing the returned string with exact text. The
 * expected texts echo the arguments into refusal or error messages, so any change to the native
 * wording breaks these tests.
 */
using System.IO;
using Xunit;


namespace bribeLio.CRL.alnoTia.Tests
{
    // One class: the native library answers in one shared buffer.
    public class ManagedC_DLLTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each fact, so each test gets its own
        /// ManagedC_DLL, and facts in one class run one after another.
        /// </summary>
        private ManagedC_DLL dll = new ManagedC_DLL();

        [Fact]
        public void Initialize()
        {
            Assert.Equal("Initialized", dll.Initialize());
        }

        [Fact]
        public void CancelPendingShortCode()
        {
            Assert.Equal("No pending short code SC-7", dll.CancelPendingShortCode("SC-7"));
        }

        [Fact]
        public void CheckOutFeatureLicense()
        {
            Assert.Equal("Checkout refused for feature Editor version 2.0",
                         dll.CheckOutFeatureLicense("Editor", "2.0"));
        }

        [Fact]
        public void HaveAFeatureFullLicense()
        {
            Assert.Equal("No full license for feature Viewer version 3.1",
                         dll.HaveAFeatureFullLicense("Viewer", "3.1"));
        }

        [Fact]
        public void HaveAFeatureTrialLicense()
        {
            Assert.Equal("No trial license for feature Editor version 2.0",
                         dll.HaveAFeatureTrialLicense("Editor", "2.0"));
        }

        [Fact]
        public void InternetActivation()
        {
            Assert.Equal("Activation of key K-123 refused by server licsrv",
                         dll.InternetActivation("K-123", "licsrv"));
        }

        [Fact]
        public void LoadShortCodeASRRefusesAFileThatOpens()
        {
            // GetTempFileName creates an empty file on disk, so the native side can open it, and
            // the expected message embeds its full path.
            string fileName = Path.GetTempFileName();
            try
            {
                Assert.Equal("Short code ASR " + fileName + " refused", dll.LoadShortCodeASR(fileName));
            }
            finally
            {
                // Runs even when the assertion throws, so no temp file is left behind.
                File.Delete(fileName);
            }
        }

        [Fact]
        public void LoadTrialASRCannotOpenAMissingFile()
        {
            // A relative name resolves against the working directory, so this expects no
            // missing.asr there.
            Assert.Equal("Cannot open missing.asr", dll.LoadTrialASR("missing.asr"));
        }

        [Fact]
        public void ShortCodeActivation()
        {
            Assert.Equal("Activation of short code SC-7 refused", dll.ShortCodeActivation("SC-7"));
        }
    }
}
