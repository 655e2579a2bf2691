/*
 * Writes a whole string to a file and reads a whole file back as a string, reporting caught
 * failures to the user in a message box instead of throwing. Save leaves the file holding only the
 * new data. Restore returns null when the file is missing or a caught error occurs.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SoltaTec.Common
{
	internal class DataIO
	{
		internal static void Save(string path, string data)
		{
			StreamWriter file = null;
			try
			{
				// An existing file is opened through the path constructor, which overwrites rather
				// than appends.
				if (!File.Exists(path))
					file = new StreamWriter(File.Create(path));
				else
					file = new StreamWriter(path);

				file.Write(data);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
					file.Dispose();
				}
			}
		}
		
		internal static string Restore(string path)
		{
			if (!File.Exists(path))
			{
				MessageBox.Show(string.Format("File does not exist ({0})", path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			StreamReader file = null;
			try
			{
				file = new StreamReader(File.OpenRead(path));
				return file.ReadToEnd();
			}
			catch (SerializationException)
			{
				MessageBox.Show("File data is invalid", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
					file.Dispose();
				}
			}
			// Reached only after the caught exception; other exceptions leave the method once the
			// finally block has closed the reader.
			return null;
		}
	}
}
