using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Concurrent asset loader. Attempts to keep a healthy number of requests in
/// flight at all times to maximize bandwidth use. Designed to facilitate
/// loading collections of small files in a CDN-friendly way.
/// </summary>
public static class Downloader
{
    /// <summary>
    /// Chooses how Download fetches the index; any value outside these three makes Download return
    /// null.
    /// </summary>
    public enum Mode
    {
        Serial,
        Parallel,
        MultiRequest,
    }

    public delegate void Callback(AssetEntry entry, string data);

    /// <summary>
    /// Download asset data. Calls Callback when each asset finishes
    /// loading, which may not be in the original order.
    /// </summary>
    /// <param name="index">Index of assets to download.</param>
    /// <param name="callback">Called on each complete asset.</param>
    public static IEnumerator Download(AssetEntry[] index, Callback callback, Mode mode = Mode.MultiRequest)
    {
        switch (mode)
        {
            case Mode.Serial : return DownloadSerial(index, callback);
            case Mode.Parallel: return DownloadParallel(index, callback);
            case Mode.MultiRequest: return DownloadMultiRequest(index, callback);
        }
        // Reached only for an undefined Mode value; a caller that runs the result as a coroutine
        // gets null.
        return null;
    }

    /// <summary>
    /// Build multi-request URL: http://base/path0/file1/file2/file3...
    /// </summary>
    private static string MultiRequestURI(AssetEntry[] index)
    {
        // Needs at least one entry. The first URI is kept whole and each later one adds only its
        // last path segment, so "b/x/a.txt" then "b/y/c.txt" gives "b/x/a.txt/c.txt".
        StringBuilder sb = new StringBuilder(index[0].URI);
        for (int i = 1; i < index.Length; ++i)
        {
            sb.Append('/');
            sb.Append(index[i].URI.Substring(index[i].URI.LastIndexOf('/') + 1));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Extracts data in buffer as multiple assets and calls callback
    /// on each.
    /// </summary>
    /// <param name="index">Index of assets to download.</param>
    /// <param name="callback">Called on each extracted asset.</param>
    /// <param name="buffer">Buffer of concatenated data sections.</param>
    private static void UnpackMultiRequest(AssetEntry[] index, Callback callback, System.ArraySegment<byte> buffer)
    {
        // buffer is: [int=N1][d]...[int=N2][d]...[int=N3][d]...
        for (int pos = 0, n = 0; pos < buffer.Count && n < index.Length; ++n)
        {
            // Each section needs a 4-byte size header; fewer remaining bytes means the response
            // ended early, so the rest is dropped.
            if (buffer.Count - pos < 4)
            {
                Debug.LogErrorFormat("Asset download: truncated size at offset {0}", pos);
                break;
            }
            // Size = LE 32-bit int.
            int size = System.BitConverter.ToInt32(buffer.Array, buffer.Offset + pos);
            // Rejects negative or overlong sizes before GetString reads past the segment. Assets
            // already handed to the callback stay delivered.
            if (size < 0 || size > buffer.Count - pos - 4)
            {
                Debug.LogErrorFormat("Asset download: invalid size {0} at offset {1}", size, pos);
                break;
            }
            // Convert back from UTF8 from /server/assets.php::handleMultiRequest.
            string data = Encoding.UTF8.GetString(buffer.Array, buffer.Offset + pos + 4, size);

            // Sections are matched to entries by position, so the response must keep the order of
            // the index.
            callback(index[n], data);

            // Skips the 4-byte header plus the payload; a 10-byte asset moves pos from 0 to 14.
            pos += 4 + size;
        }
    }

    /// <summary>
    /// Load one, wait, load another...
    /// </summary>
    private static IEnumerator DownloadSerial(AssetEntry[] index, Callback callback)
    {
        for (int i = 0; i < index.Length; ++i)
        {
            // Requests go out one at a time; each is disposed before the next starts.
            using (WWW www = new WWW(index[i].URI))
            {
                while (!www.isDone)
                {
                    yield return null;
                }
                // A failed asset is logged and skipped; later ones still load and the callback
                // never sees it.
                if (string.IsNullOrEmpty(www.error))
                {
                    callback(index[i], www.text);
                }
                else
                {
                    Debug.LogErrorFormat("Asset download: {0}", www.error);
                }
            }
        }
    }

    /// <summary>
    /// Load many at same time.
    /// </summary>
    private static IEnumerator DownloadParallel(AssetEntry[] index, Callback callback)
    {
        if (index.Length > 0)
        {
            // Every request starts at once with no cap, so a large index opens that many
            // connections together.
            List<KeyValuePair<AssetEntry, WWW>> www = new List<KeyValuePair<AssetEntry, WWW>>(index.Length);
            for (int i = 0; i < index.Length; ++i)
            {
                www.Add(new KeyValuePair<AssetEntry, WWW>(index[i], new WWW(index[i].URI)));
            }

            while (www.Count > 0)
            {
                // Walks backwards so RemoveAt does not shift entries not yet checked in this pass.
                for (int i = www.Count - 1; i >= 0; --i)
                {
                    if (www[i].Value.isDone)
                    {
                        if (string.IsNullOrEmpty(www[i].Value.error))
                        {
                            callback(www[i].Key, www[i].Value.text);
                        }
                        else
                        {
                            Debug.LogErrorFormat("Asset download: {0}", www[i].Value.error);
                        }
                        www[i].Value.Dispose();
                        // Finished requests are disposed and removed, and the loop ends once none
                        // remain.
                        www.RemoveAt(i);
                    }
                }

                yield return null;
            }
        }
    }

    /// <summary>
    /// Load many at same time and multiplex them into a single call.
    /// Performance degrades with more than about 50 assets combined in
    /// a single request. Request is parsed by the PHP server by file +
    /// extension. Server acknowledges trailing garbage.
    /// </summary>
    private static IEnumerator DownloadMultiRequest(AssetEntry[] index, Callback callback)
    {
        // One combined request is used only for two or more assets; an empty or single-entry index
        // goes serial.
        if (index.Length > 1)
        {
            string uri = MultiRequestURI(index);
            using (WWW www = new WWW(uri))
            {
                while (!www.isDone)
                {
                    yield return null;
                }
                if (string.IsNullOrEmpty(www.error))
                {
                    // Wraps the whole response body. An error loses every asset in the batch.
                    UnpackMultiRequest(index, callback, new System.ArraySegment<byte>(www.bytes));
                }
                else
                {
                    Debug.LogErrorFormat("Asset download: {0}", www.error);
                }
            }
        }
        else
        {
            // If there's only one asset use serial.
            var en = DownloadSerial(index, callback);
            // Passes the serial coroutine's yields through so the caller still waits frame by
            // frame.
            while (en.MoveNext())
            {
                yield return en.Current;
            }
        }
    }
}
