using System.IO;
using System.Text;

public sealed partial class ProjectDocument
{
    // 计算签名时使用的输出缓冲区: the items' parts are appended, each after its name, so the signature covers them.
    private sealed partial class OutputBuffer
    {
        public void WritePrimaryEntry(string name, Stream stream)
        {
            WriteEntry(name, stream);
        }

        public void WriteSecondaryEntry(string name, Stream stream)
        {
            WriteEntry(name, stream);
        }

        private void WriteEntry(string name, Stream stream)
        {
            byte[] data = Encoding.UTF8.GetBytes(name);
            output.Write(data, 0, data.Length);
            stream.Seek(0, SeekOrigin.Begin);
            stream.CopyTo(output);
        }
    }
}
