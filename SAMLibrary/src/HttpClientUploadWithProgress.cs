/*
 * Uploads a local file as multipart/form-data, with an escaped "path" field and a "file" part, and
 * returns the response body as a string. A ProgressBar, if given, gets its Maximum from the file
 * length in KiB. The send-progress events of ProgressMessageHandler then move it, capped at that
 * Maximum, and it is filled once the server returns success. The HttpClient comes from
 * HttpClientFactory wrapped around the handler. Errors are logged and rethrown.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Handlers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SAMLibrary
{
    // HttpClientUploadWithProgress.cs
    public class HttpClientUploadWithProgress : IDisposable
    {
        private readonly string _uploadUrl;
        private readonly string _sourceFilePath;
        /// <summary>
        /// Sent as the "path" form field, escaped.
        /// </summary>
        private readonly string _pathToStore;
        
        private ProgressBar _progressBar;

        private HttpClient _httpClient;
        

        public HttpClientUploadWithProgress(ProgressBar progressBar, string uploadUrl, string sourceFilePath, string pathToStore)
        {
            _uploadUrl = uploadUrl;
            _sourceFilePath = sourceFilePath;
            _pathToStore = pathToStore;
            _progressBar = progressBar;

        }
        public async Task<string> StartUpload()
        {
            int bufferSize = 1024 * 10000;
            try
            {
                // FileShare.Read lets other processes read the file but not write to it during the
                // upload. A missing file throws here and is logged by the catch.
                var fileStream = new FileStream(_sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize, useAsync: true);
                HttpContent stringContent = new StringContent(_sourceFilePath);
                HttpContent fileStreamContent = new StreamContent(fileStream);
                // For example, a 5,000,000-byte file gives 4882.
                int maxLength = (int)(fileStream.Length / 1024);

                if (_progressBar != null)
                {
                    if (_progressBar.InvokeRequired)
                    {
                        // Each Invoke waits until the UI thread has run its delegate.
                        _progressBar?.Invoke(new MethodInvoker(delegate { _progressBar.Maximum = maxLength; }));
                        _progressBar?.Invoke(new MethodInvoker(delegate { _progressBar.Value = 0; }));
                    }
                    else
                    {
                        _progressBar.Maximum = maxLength;
                        _progressBar.Value = 0;
                    }
                }

                using (var handler = new ProgressMessageHandler())
                {
                    using (_httpClient = HttpClientFactory.Create(handler))
                    {
                        using (var formData = new MultipartFormDataContent())
                        {
                            _httpClient.Timeout = TimeSpan.FromHours(1);
                            // Uri.EscapeDataString turns a space into %20, for example, so the
                            // receiver must unescape the value.
                            var path = new StringContent(Uri.EscapeDataString(_pathToStore));
                            formData.Add(path, "path");
                            // Only the file name is sent, escaped the same way, as the part's
                            // filename in Content-Disposition.
                            formData.Add(fileStreamContent, "file", Uri.EscapeDataString(Path.GetFileName(_sourceFilePath)));

                            // Subscribed before PostAsync, so the first bytes sent are counted.
                            // The event may be raised off the UI thread, which is why
                            // InvokeRequired is checked.
                            handler.HttpSendProgress += (s, e) =>
                            {
                                int progress = (int)(e.BytesTransferred / 1024);
                                // BytesTransferred counts the whole request, including the path
                                // field and multipart boundaries, so it can pass the file's size.
                                // The cap keeps Value within Maximum.
                                if (progress > maxLength)
                                    progress = maxLength;

                                if (_progressBar != null)
                                {
                                    if (_progressBar.InvokeRequired)
                                        _progressBar?.Invoke(new MethodInvoker(delegate
                                        {
                                            _progressBar.Value = progress;
                                        }));
                                    else
                                        _progressBar.Value = progress;
                                }

                            };
                            
                            HttpResponseMessage response = await _httpClient.PostAsync(_uploadUrl, formData);
                            // Throws for a status that is not a success before the bar is filled,
                            // and the catch logs it.
                            response.EnsureSuccessStatusCode();
                            string contents = await response.Content.ReadAsStringAsync();

                            if (_progressBar != null)
                            {
                                if (_progressBar.InvokeRequired)
                                    _progressBar?.Invoke(new MethodInvoker(delegate
                                    {
                                        _progressBar.Value = _progressBar.Maximum;
                                    }));
                                else
                                    _progressBar.Value = _progressBar.Maximum;
                            }

                            return contents;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The prefix marks the log entry as coming from an upload.
                LogUtility.WriteToFile("File Upload: Error occurred: " + e.Message + ", " + e.StackTrace);
                throw e;
            }
        }
        public void Dispose()
        {
            _httpClient?.Dispose();
            _httpClient = null;
        }
    }
}
