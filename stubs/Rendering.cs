// Stand-in for the report library that the site imports: rendering extensions, their settings and
// the streams that they write into.
namespace GrapeCity.ActiveReports.Extensibility.Rendering
{
    /// <summary>
    /// Settings of a rendering extension.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// The settings as the name and value pairs that Render takes.
        /// </summary>
        System.Collections.Specialized.NameValueCollection GetSettings();
    }

    /// <summary>
    /// Writes a page report's content in one file format.
    /// </summary>
    public interface IRenderingExtension
    {
        /// <summary>
        /// Writes the content into the provider's primary stream.
        /// </summary>
        void Render(GrapeCity.ActiveReports.Document.PageDocument document, GrapeCity.ActiveReports.Rendering.IO.StreamProvider streams, System.Collections.Specialized.NameValueCollection settings);
    }
}

namespace GrapeCity.ActiveReports.Rendering.IO
{
    /// <summary>
    /// Creates the stream that a rendering extension writes into.
    /// </summary>
    public abstract class StreamProvider
    {
        /// <summary>
        /// Creates the primary stream for a file with the given extension, such as ".docx".
        /// </summary>
        internal abstract System.IO.Stream CreatePrimaryStream(string extension);
    }

    /// <summary>
    /// Writes the output as a file in a folder.
    /// </summary>
    public class FileStreamProvider : StreamProvider
    {
        private readonly System.IO.DirectoryInfo folder;
        private readonly string baseName;

        /// <summary>
        /// The file goes into the folder, named baseName plus the format's extension.
        /// </summary>
        public FileStreamProvider(System.IO.DirectoryInfo folder, string baseName)
        {
            this.folder = folder;
            this.baseName = baseName;
        }

        /// <summary>
        /// Creates the file, replacing one of that name.
        /// </summary>
        internal override System.IO.Stream CreatePrimaryStream(string extension)
        {
            return System.IO.File.Create(System.IO.Path.Combine(folder.FullName, baseName + extension));
        }
    }

    /// <summary>
    /// Holds the output in memory.
    /// </summary>
    public class MemoryStreamProvider : StreamProvider
    {
        private System.IO.MemoryStream primary;

        /// <summary>
        /// Creates the memory stream that holds the output.
        /// </summary>
        internal override System.IO.Stream CreatePrimaryStream(string extension)
        {
            primary = new System.IO.MemoryStream();
            return primary;
        }

        /// <summary>
        /// The output that was written into the primary stream.
        /// </summary>
        public StreamInfo GetPrimaryStream()
        {
            return new StreamInfo(primary.ToArray());
        }
    }

    /// <summary>
    /// Output held by a stream provider.
    /// </summary>
    public class StreamInfo
    {
        private readonly byte[] data;

        /// <summary>
        /// Holds the output's bytes.
        /// </summary>
        internal StreamInfo(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Reads the output from its start.
        /// </summary>
        public System.IO.Stream OpenStream()
        {
            return new System.IO.MemoryStream(data, false);
        }
    }
}
