/*
 * Assembles a multipart/form-data body in memory, one part per AddValue or AddFile call, in call
 * order. Each call allocates a new array, copies the existing bytes into it and appends the new
 * part after them, so each call costs more as the body grows. Finish appends the closing delimiter
 * and belongs after the last part. Data then holds the complete body, and Boundary gives the
 * delimiter string the parts use.
 */
using System;
using System.IO;
using System.Text;

namespace RenmeVia
{
    public class MyUpload
    {
        private byte[] data = new byte[0];
        private const string boundary = "------------328523758298hjcwuie";

        public void AddValue(string name, string value)
        {
            var temp = string.Format("--{0}\r\n", boundary);
            temp += string.Format("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n", name);
            temp += string.Format("{0}\r\n", value);

            // ASCII encoding turns any non-ASCII character in name or value into '?'.
            var tempBytes = System.Text.Encoding.ASCII.GetBytes(temp);

            var temp2 = new byte[data.Length + tempBytes.Length];

            System.Buffer.BlockCopy(this.data, 0, temp2, 0, this.data.Length);
            System.Buffer.BlockCopy(tempBytes, 0, temp2, this.data.Length, tempBytes.Length);

            this.data = temp2;
        }

        public void AddFile(string name, string fileName)
        {
            var temp = string.Format("--{0}\r\n", boundary);
            temp += string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", name, fileName);
            temp += "Content-Type: application/octet-stream\r\n\r\n";

            var tempBytes = System.Text.Encoding.ASCII.GetBytes(temp);

            byte[] fileBytes;
            try
            {
                fileBytes = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                // An unreadable or missing file still produces a part, with its headers but no
                // content.
                fileBytes = new byte[0];
            }

            // The extra 2 bytes hold the CRLF that ends the file content, written just below as 13
            // and 10.
            var temp2 = new byte[this.data.Length + tempBytes.Length + fileBytes.Length + 2];

            System.Buffer.BlockCopy(this.data, 0, temp2, 0, this.data.Length);
            System.Buffer.BlockCopy(tempBytes, 0, temp2, this.data.Length, tempBytes.Length);
            System.Buffer.BlockCopy(fileBytes, 0, temp2, this.data.Length + tempBytes.Length, fileBytes.Length);
            temp2[temp2.Length - 2] = 13;
            temp2[temp2.Length - 1] = 10;

            this.data = temp2;
        }

        public void Finish()
        {
            // The closing delimiter is the boundary with '--' on both sides and no trailing CRLF.
            var temp = System.Text.Encoding.ASCII.GetBytes(string.Format("--{0}--", boundary));

            var temp2 = new byte[this.data.Length + temp.Length];

            System.Buffer.BlockCopy(this.data, 0, temp2, 0, this.data.Length);
            System.Buffer.BlockCopy(temp, 0, temp2, this.data.Length, temp.Length);

            this.data = temp2;
        }

        public string Boundary
        {
            get
            {
                return boundary;
            }
        }

        public byte[] Data
        {
            get
            {
                return this.data;
            }
        }
    }
}
