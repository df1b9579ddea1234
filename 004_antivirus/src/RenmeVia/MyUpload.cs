/*
 * Builds a multipart/form-data body in memory. AddValue and AddFile each append one part framed by
 * the fixed boundary, and Finish appends the closing delimiter. Parts go first, in the order they
 * should appear, then Finish is called once. Data read before Finish lacks the terminator.
 * Boundary gives the string that the request's Content-Type header must name.
 */
using System;
using System.Text;
using System.IO;

namespace renmevia
{
    public class MyUpload
    {
        const string boundary = "------------328523758298hjcwuie";

        /// <summary>
        /// Starts empty. Each append replaces it with a new array of the combined length and copies
        /// the old bytes in.
        /// </summary>
        byte[] data = new byte[0];

        public void AddValue(string name, string value)
        {
            string superdata = string.Format("--{0}\r\n", boundary);
            superdata += string.Format("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n", name);
            superdata += string.Format("{0}\r\n", value);

            // ASCII encoding turns any non-ASCII character in the name or value into '?'.
            byte[] encdata = System.Text.Encoding.ASCII.GetBytes(superdata);
            byte[] newdata = new byte[this.data.Length + encdata.Length];
            System.Buffer.BlockCopy(this.data, 0, newdata, 0, this.data.Length);
            System.Buffer.BlockCopy(encdata, 0, newdata, this.data.Length, encdata.Length);

            this.data = newdata;
        }

        public void AddFile(string name, string fileName)
        {
            string superdata = string.Format("--{0}\r\n", boundary);
            superdata += string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", name, fileName);
            superdata += "Content-Type: application/octet-stream\r\n\r\n";

            byte[] encdata = System.Text.Encoding.ASCII.GetBytes(superdata);
            byte[] filedata;
            try
            {
                filedata = System.IO.File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                filedata = new byte[0];
            }

            // The two extra bytes hold the CRLF that ends the file part, since raw file bytes
            // carry no line break of their own.
            byte[] newdata = new byte[data.Length + encdata.Length + filedata.Length + 2];
            System.Buffer.BlockCopy(data, 0, newdata, 0, data.Length);
            System.Buffer.BlockCopy(encdata, 0, newdata, data.Length, encdata.Length);
            System.Buffer.BlockCopy(filedata, 0, newdata, data.Length + encdata.Length, filedata.Length);
            newdata[newdata.Length - 2] = (byte)'\r';
            newdata[newdata.Length - 1] = (byte)'\n';

            data = newdata;
        }

        public void Finish()
        {
            // The closing delimiter "--boundary--" gets no trailing CRLF.
            byte[] encdata = System.Text.Encoding.ASCII.GetBytes(string.Format("--{0}--", boundary));
            byte[] newdata = new byte[data.Length + encdata.Length];
            System.Buffer.BlockCopy(data, 0, newdata, 0, data.Length);
            System.Buffer.BlockCopy(encdata, 0, newdata, data.Length, encdata.Length);
            data = newdata;
        }

        public string Boundary { get { return boundary; } }

        /// <summary>
        /// Returns the internal array itself, not a copy.
        /// </summary>
        public byte[] Data { get { return data; } }
    }
}
