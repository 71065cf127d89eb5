/*
 * Streams the body of an HTTP GET to a file and shows progress in whole KiB on an optional
 * WinForms ProgressBar, switching to the bar's UI thread through Invoke when needed. Headers are
 * read first so the body can be copied in 10,000 KiB chunks instead of being held in memory. When
 * the stream ends it raises ProgressChanged once with the final count and fills the bar. It then
 * decodes the optional "filename" header and returns it. Errors are logged and rethrown, and
 * Dispose releases the HttpClient that StartDownload creates.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SAMLibrary
{
    // HttpClientDownloadWithProgress.cs
    public class HttpClientDownloadWithProgress : IDisposable
    {
        /// <summary>
        /// The size is null when the response has no Content-Length, and so is the percentage,
        /// which is rounded to two decimals.
        /// </summary>
        public delegate void ProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

        private readonly string _downloadUrl;
        private readonly string _destinationFilePath;
        /// <summary>
        /// May be null, so every update checks it first.
        /// </summary>
        private ProgressBar _progressBar;

        /// <summary>
        /// StartDownload assigns a new client on each call, and only Dispose releases it.
        /// </summary>
        private HttpClient _httpClient;
        public event ProgressChangedHandler ProgressChanged;

        public HttpClientDownloadWithProgress(ProgressBar progressBar, string downloadUrl, string destinationFilePath)
        {
            _downloadUrl = downloadUrl;
            _destinationFilePath = destinationFilePath;
            _progressBar = progressBar;
        }
        public async Task<string> StartDownload()
        {
            // Passed to every ConfigureAwait. True resumes each await on the captured context,
            // such as the UI thread when started from a form.
            bool ConfigureWait = true;
            try
            {
                _httpClient = new HttpClient();
                // Gives up to an hour instead of the default 100 seconds.
                _httpClient.Timeout = TimeSpan.FromHours(1);
                // ResponseHeadersRead returns once the headers arrive, so the loop below reads the
                // body as it comes in.
                using (var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(ConfigureWait))
                {
                    // A status that is not a success throws here, before the destination file is
                    // opened.
                    response.EnsureSuccessStatusCode();
                    var totalBytes = response.Content.Headers.ContentLength;
                    // Whole KiB, as on the bar. For example, 3,000,000 bytes gives a maximum of
                    // 2929. Without a Content-Length the bar is left alone until it is filled at
                    // the end.
                    int maxValue = (int)(totalBytes.GetValueOrDefault() / 1024);
                    if (_progressBar != null && totalBytes.HasValue)
                    {
                        if (_progressBar.InvokeRequired)
                            _progressBar?.Invoke(new MethodInvoker(delegate { _progressBar.Maximum = maxValue; }));
                        else
                            _progressBar.Maximum = maxValue;
                    }

                    using (var contentStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(ConfigureWait))
                    using (var fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 1024 * 10000, true))

                    {
                        var totalBytesRead = 0L;
                        var buffer = new byte[1024 * 10000];
                        var isMoreToRead = true;
                        do
                        {
                            // A read may return fewer bytes than the buffer holds. Zero means the
                            // stream has ended.
                            var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(ConfigureWait);
                            if (bytesRead == 0)
                            {
                                isMoreToRead = false;
                                // The only point where ProgressChanged is raised. The continue
                                // goes to the while test, which now ends the loop.
                                TriggerProgressChanged(totalBytes, totalBytesRead);
                                continue;
                            }

                            await fileStream.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(ConfigureWait);

                            totalBytesRead += bytesRead;

                            if (_progressBar != null && totalBytes.HasValue)
                            {
                                if (_progressBar.InvokeRequired)
                                    _progressBar?.Invoke(new MethodInvoker(delegate { _progressBar.Value = (int)(totalBytesRead/1024); }));
                                else
                                    _progressBar.Value = (int)(totalBytesRead/1024);
                            }
                        }
                        while (isMoreToRead);
                    }
                    // Runs even when the size was unknown, so the bar ends at whatever Maximum it
                    // already had.
                    if (_progressBar != null)
                    {
                        if (_progressBar.InvokeRequired)
                            _progressBar?.Invoke(new MethodInvoker(delegate { _progressBar.Value = _progressBar.Maximum; }));
                        else
                            _progressBar.Value = _progressBar.Maximum;
                    }
                    // The name arrives as Base64 of its UTF-8 bytes, so non-ASCII names survive in
                    // the header, which may be absent.
                    string filename = response.Headers.TryGetValues("filename", out var values) ? values.FirstOrDefault() : null;
                    if(filename != null)
                    {
                         byte[] byte64 = Convert.FromBase64String(filename);
                         filename = Encoding.UTF8.GetString(byte64);
                    }
                    // Null when the header is absent. A value that is not valid Base64 throws
                    // FormatException, which the catch logs.
                    return filename;
                }
            }
            catch (Exception e)
            {
                // The message and stack trace are logged before the exception goes back to the
                // caller.
                LogUtility.WriteToFile("Error occurred: " + e.Message + ", " + e.StackTrace);
                throw e;
            }
        }

        private void TriggerProgressChanged(long? totalDownloadSize, long totalBytesRead)
        {
            if (ProgressChanged == null)
                return;

            double? progressPercentage = null;
            if (totalDownloadSize.HasValue)
                progressPercentage = Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);

            ProgressChanged(totalDownloadSize, totalBytesRead, progressPercentage);
        }
        public void Dispose()
        {
            _httpClient?.Dispose();
            // Nulling the field makes a second Dispose do nothing.
            _httpClient = null;
        }
    }
}
