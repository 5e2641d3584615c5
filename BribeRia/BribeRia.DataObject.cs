using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;

namespace BribeRia
{
	/// <summary>
	/// This Guid is the same one CreateInstance passes to GetTypeFromCLSID; change both together.
	/// </summary>
	[ComVisible(true), Guid("68BAA214-5BA6-43ca-9FEF-E311021D9121"), ClassInterface(ClassInterfaceType.None)]
	public class DataObject : System.Windows.Forms.IDataObject, System.Runtime.InteropServices.ComTypes.IDataObject
	{
		const int E_NOTIMPL = unchecked((int)0x80004001);
		const int OLE_E_ADVISENOTSUPPORTED = unchecked((int)0x80040003);
		const int DATA_S_SAMEFORMATETC = 0x00040130;
		const int DV_E_FORMATETC = unchecked((int)0x80040064);
		const int S_OK = 0;
		const int GMEM_FIXED = 0x0;
		const int GMEM_MOVEABLE = 0x0002;
		const int STGC_DEFAULT = 0;
		const int STGC_OVERWRITE = 1;

		// native method imports
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern ushort RegisterClipboardFormat(string formatName);

		[DllImport("BribeRia.Clipboard.dll", SetLastError=true)]
 		static extern IEnumFORMATETC CreateEnumFormatEtc(int cfmt, int[] formatIds);

		[DllImport("BribeRia.Clipboard.dll", SetLastError=true)]
		static extern void AllocStgMedium(out STGMEDIUM stgmedium);

		[DllImport("ole32.dll")]
		static extern int CreateStreamOnHGlobal(IntPtr hGlobal, bool fDeleteOnRelease, out System.Runtime.InteropServices.ComTypes.IStream ppstm);
		
		// native memory imports (Kernel32)
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern IntPtr GlobalAlloc(int uflags, int dwBytes);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern IntPtr GlobalLock(HandleRef handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern bool GlobalUnlock(HandleRef handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern IntPtr GlobalFree(HandleRef handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern uint GlobalSize(HandleRef handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		static extern uint GlobalSize(IntPtr hGlobal);


		// manager variables
		static DataObject m_dataObject = null;
		object m_clipboardEditorControl = null;
		string m_rtfObject = null;
		string m_textObject = null;
		/// <summary>
		/// RegisterClipboardFormat returns the same id for the same name within a session and 0 on
		/// failure.
		/// </summary>
		ushort m_registeredClipboardEditorFormat = 0;
		ushort m_registeredClipboardLinkFormat = 0;
		ushort m_registeredClipboardBrowserFormat = 0;

		[SecurityCritical()]
		public DataObject()
		{
			UIPermission perm = new UIPermission(UIPermissionClipboard.AllClipboard);
			m_registeredClipboardEditorFormat = RegisterClipboardFormat
				("BribeRia.Editor.ClipboardObject.ClipboardEditorObject");
			m_registeredClipboardLinkFormat = RegisterClipboardFormat
				("BribeRia.Editor.CrossReference.ClipboardLinkObject");
			m_registeredClipboardBrowserFormat = RegisterClipboardFormat
				("BribeRia.Editor.ClipboardObject.ClipboardBrowserObject");
		}
		
		~DataObject()
		{
		}

		/// <summary>
		/// Returns one shared instance, created through COM from the class id that must match the
		/// Guid on the class. Every call clears the held data through Initialize, so anything
		/// stored by an earlier caller is dropped.
		/// </summary>
		public static DataObject CreateInstance()
		{
			if(m_dataObject == null)
			{
				try
				{
					Type t = Type.GetTypeFromCLSID(new Guid("68BAA214-5BA6-43ca-9FEF-E311021D9121"));
					m_dataObject = Activator.CreateInstance(t) as DataObject;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "BribeRia.DataObject", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			if(m_dataObject != null)
				m_dataObject.Initialize();
			return m_dataObject;
		}

		/// <summary>
		/// Clears all three slots, after which GetFormats returns an empty array and every
		/// GetDataPresent call returns false.
		/// </summary>
		public void Initialize()
		{
			m_clipboardEditorControl = null;
			m_rtfObject = null;
			m_textObject = null;
		}

		#region IDataObject methods
		[SecurityCritical()]
		int System.Runtime.InteropServices.ComTypes.IDataObject.DAdvise(ref FORMATETC pFormatEtc, ADVF advf, IAdviseSink pAdviseSink, out int pdwConnection)
		{
			// Advise connections are not supported; the connection id is 0.
			pdwConnection = 0;
			return E_NOTIMPL;
		}

		[SecurityCritical()]
		void System.Runtime.InteropServices.ComTypes.IDataObject.DUnadvise(int dwConnection)
		{
		}

		[SecurityCritical()]
		int System.Runtime.InteropServices.ComTypes.IDataObject.EnumDAdvise(out IEnumSTATDATA enumAdvise)
		{
			enumAdvise = null;
			return OLE_E_ADVISENOTSUPPORTED;
		}

		[SecurityCritical()]
		IEnumFORMATETC System.Runtime.InteropServices.ComTypes.IDataObject.EnumFormatEtc(DATADIR dwDirection)
		{
			// Get an array of this object's data formats
			string[] formats = ((System.Windows.Forms.IDataObject)this).GetFormats();
      
			// Convert the format names to array of format Ids
			int[] formatIds = new int[formats.Length];
			// DataFormats.GetFormat registers unknown names, so the editor format resolves to the
			// same id that RegisterClipboardFormat gave for that name.
			for(int i= 0; i < formats.Length; i++)
			{
				formatIds[i] = DataFormats.GetFormat(formats[i]).Id;
			}
      
			// Create and return an enumerator
			return CreateEnumFormatEtc(formats.Length, formatIds);
		}

		[SecurityCritical()]
		int System.Runtime.InteropServices.ComTypes.IDataObject.GetCanonicalFormatEtc(ref FORMATETC pformatetcIn, out FORMATETC pformatetcOut)
		{
			// The input is copied with its target device pointer cleared, so the output never
			// refers to the caller's device data.
			pformatetcOut = pformatetcIn;
			pformatetcOut.ptd = IntPtr.Zero;
			return E_NOTIMPL;
		}

		[SecurityCritical()]
		void System.Runtime.InteropServices.ComTypes.IDataObject.GetData(ref FORMATETC formatetc, out STGMEDIUM stgmedium)
		{
			stgmedium = new STGMEDIUM();
			// The numeric format is mapped back to its registered name, so the case labels below
			// must match the names passed to RegisterClipboardFormat exactly.
			DataFormats.Format format = DataFormats.GetFormat(formatetc.cfFormat);
			string formatName = format.Name;
			switch(formatName)
			{
				case "Rich Text Format":
					// Text is offered only in an HGLOBAL. Any other tymed leaves the zeroed
					// medium, which is TYMED_NULL.
					// Encoding.GetBytes throws on a null string, so an empty slot leaves the
					// empty medium, as a format that is not held does.
					if(formatetc.tymed == TYMED.TYMED_HGLOBAL && m_rtfObject != null)
					{
						stgmedium.tymed = TYMED.TYMED_HGLOBAL;
						stgmedium.unionmember = this.SetAsciiStringData(m_rtfObject);
						// With no pUnkForRelease, the receiver owns the HGLOBAL and frees it.
						stgmedium.pUnkForRelease = null;
					}
					break;
				case "UnicodeText":
					if(formatetc.tymed == TYMED.TYMED_HGLOBAL && m_textObject != null)
					{
						stgmedium.tymed = TYMED.TYMED_HGLOBAL;
						stgmedium.unionmember = this.SetUnicodeStringData(m_textObject);
						stgmedium.pUnkForRelease = null;
					}
					break;
				case "BribeRia.Editor.ClipboardObject.ClipboardEditorObject":
					if(formatetc.tymed == TYMED.TYMED_HGLOBAL && m_clipboardEditorControl != null)
					{
						stgmedium.tymed = TYMED.TYMED_HGLOBAL;
						stgmedium.unionmember = this.SetStreamData(m_clipboardEditorControl);
						stgmedium.pUnkForRelease = null;
					}
					else if(formatetc.tymed == TYMED.TYMED_ISTREAM)
					{
						if(this.m_clipboardEditorControl != null)
						{
							// Serialize the current control to a stream and add to the holder
							BinaryFormatter formatter = new BinaryFormatter();
							MemoryStream stream = new MemoryStream();
							// BinaryFormatter requires the editor object to be serializable
							// and throws otherwise.
							formatter.Serialize(stream, this.m_clipboardEditorControl);

							// A MemoryStream is no COM stream: the bytes go into a stream on an HGLOBAL,
							// rewound for the reader.
							System.Runtime.InteropServices.ComTypes.IStream storageStream;
							CreateStreamOnHGlobal(IntPtr.Zero, true, out storageStream);
							storageStream.Write(stream.ToArray(), (int)stream.Length, IntPtr.Zero);
							storageStream.Seek(0, (int)System.Runtime.InteropServices.ComTypes.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);

							// commit the memory stream
							storageStream.Commit(STGC_OVERWRITE);

							// Clone the stream so that it'll be still valid after GC	
							storageStream.Clone(out storageStream);

							stream.Close();

							// set the parameters for the StgMedium structure and return it to the caller
							stgmedium.tymed = TYMED.TYMED_ISTREAM;
							stgmedium.unionmember = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(
								storageStream);
							stgmedium.pUnkForRelease = null;
						}
						else
						{
							// When no editor object is held, an empty medium is returned instead
							// of a stream.
							stgmedium.tymed = TYMED.TYMED_NULL;
							stgmedium.unionmember = IntPtr.Zero;
							stgmedium.pUnkForRelease = null;
						}
					}
					break;
				default:
					stgmedium.tymed = TYMED.TYMED_NULL;
					stgmedium.unionmember = IntPtr.Zero;
					stgmedium.pUnkForRelease = null;
					break;
			}
		}

		[SecurityCritical()]
		void System.Runtime.InteropServices.ComTypes.IDataObject.GetDataHere(ref FORMATETC formatetc, ref STGMEDIUM stgmedium)
		{
			DataFormats.Format format = DataFormats.GetFormat(formatetc.cfFormat);
			string formatName = format.Name;
			switch(formatName)
			{
				case "Rich Text Format":
					break;
				case "UnicodeText":
					break;
				case "BribeRia.Editor.ClipboardObject.ClipboardEditorObject":
					// GetDataHere only fills a stream that the caller supplies, and only for the
					// editor format. Requests for text and RTF return without writing anything.
					if((stgmedium.unionmember != IntPtr.Zero)
						&& (stgmedium.tymed == TYMED.TYMED_ISTREAM))
					{
						if(m_clipboardEditorControl != null)
						{
							// Serialize the current control to a stream and add to the holder
							BinaryFormatter formatter = new BinaryFormatter();
							MemoryStream stream = new MemoryStream();
							formatter.Serialize(stream, this.m_clipboardEditorControl);
							byte[] data = stream.ToArray();
							int size = data.Length;
							stream.Close();

							// transfer the underlying outstream to the callers IStream object...
							System.Runtime.InteropServices.ComTypes.IStream storageStream =
								(System.Runtime.InteropServices.ComTypes.IStream)Marshal.GetObjectForIUnknown(stgmedium.unionmember);
							// Allocate enough space for the outstream
							storageStream.SetSize(size);

							System.IntPtr buff;
							// Position the outstream to the beginning
							long lpos = 0;
							// IStream.Seek writes the new 64-bit position through this
							// pointer, so it needs 8 bytes.
							buff = Marshal.AllocHGlobal(8);
							Marshal.WriteInt64(buff, lpos);
							storageStream.Seek(0, (int)System.Runtime.InteropServices.ComTypes.STREAM_SEEK.STREAM_SEEK_SET, buff);
							lpos = Marshal.ReadInt64(buff);
							Marshal.FreeHGlobal(buff);

							// Copy out to provided stream
							System.Runtime.InteropServices.ComTypes.STATSTG statstg =
								new System.Runtime.InteropServices.ComTypes.STATSTG();
							storageStream.Stat(out statstg, (int)System.Runtime.InteropServices.ComTypes.STATFLAG.STATFLAG_DEFAULT);
							int cbSize = (int)statstg.cbSize;
							IntPtr pcbResult = Marshal.AllocHGlobal(8);
							long written = 0;
							Marshal.WriteInt64(pcbResult, written);
							storageStream.Write(data, cbSize, pcbResult);
							written = Marshal.ReadInt64(pcbResult);
							Marshal.FreeHGlobal(pcbResult);
							
							// commit the changes
							storageStream.Commit(STGC_OVERWRITE);

							// Move the outstream position to the beginning for the next transaction
							IntPtr plibNewPos = Marshal.AllocHGlobal(8);
							// The stream is rewound so that the reader starts at offset 0.
							long lNewPos = 0;
							Marshal.WriteInt64(plibNewPos, lNewPos);
							storageStream.Seek(0, (int)System.Runtime.InteropServices.ComTypes.STREAM_SEEK.STREAM_SEEK_SET, plibNewPos);
							lNewPos = Marshal.ReadInt64(plibNewPos);
							Marshal.FreeHGlobal(plibNewPos);
						}
					}
					break;
			}
		}


		[SecurityCritical()]
		int System.Runtime.InteropServices.ComTypes.IDataObject.QueryGetData(ref FORMATETC formatetc)
		{
			string[] formats = ((System.Windows.Forms.IDataObject)this).GetFormats();
			int[] ids = new int[formats.Length];
			for(int i = 0; i < formats.Length; i++)
			{
				ids[i] = DataFormats.GetFormat(formats[i]).Id;
			}
			for(int i = 0; i < ids.Length; i++)
			{
				// S_OK only for a format currently held; everything else gets DV_E_FORMATETC.
				// cfFormat is signed: registered formats (0xC000 and up) read as negative.
				if(ids[i] == (ushort)formatetc.cfFormat)
					return S_OK;
			}
			return DV_E_FORMATETC;
		}

		[SecurityCritical()]
		void System.Runtime.InteropServices.ComTypes.IDataObject.SetData(ref FORMATETC pFormatetcIn, ref STGMEDIUM pstgmedium, bool fRelease)
		{
			DataFormats.Format format = DataFormats.GetFormat(pFormatetcIn.cfFormat);
		}
		
		#endregion

		#region IDataObject methods
		// Summary:
		//     Determines whether data  in a specified format is available.
		//
		// Parameters:
		//   format:
		//     The format for which to check.
		//
		// Returns:
		//     true if data in the specified format is available; otherwise, false.
		bool System.Windows.Forms.IDataObject.GetDataPresent(Type format)
		{
			// DataFormats.UnicodeText and DataFormats.Rtf are strings, so both Type checks compare
			// against typeof(string), and text is tested first. The editor check compares the
			// type's full name, as the string overloads do.
			if(format.FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject"
				&& m_clipboardEditorControl != null)
				return true;
			else if(format == DataFormats.UnicodeText.GetType()
				&& m_textObject != null)
				return true;
			else if(format == DataFormats.Rtf.GetType()
				&& m_rtfObject != null)
				return true;
			return false;
		}

		//
		// Summary:
		//     Determines whether data  in the specified format is available.
		//
		// Parameters:
		//   format:
		//     The format for which to check, as a String.
		//
		// Returns:
		//     true if data in the specified format is available; otherwise, false.
		bool System.Windows.Forms.IDataObject.GetDataPresent(string format)
		{
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject"
				&& m_clipboardEditorControl != null)
				return true;
			else if(format == DataFormats.UnicodeText
				&& m_textObject != null)
				return true;
			else if(format == DataFormats.Rtf
				&& m_rtfObject != null)
				return true;
			return false;
		}

		//
		// Summary:
		//     Returns a value indicating whether the data  is in, or can be converted to,
		//     a specified format.
		//
		// Parameters:
		//   format:
		//     A format for which to check.
		//   autoConvert:
		//     true to determine whether data can, if necessary, be converted to the specified
		//     format; false to check whether data is in the specified format.
		//
		// Returns:
		//     true if the data is in, or can be converted to, the specified format; otherwise,
		//     false.
		bool System.Windows.Forms.IDataObject.GetDataPresent(string format, bool autoConvert)
		{
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject"
				&& m_clipboardEditorControl != null)
				return true;
			else if(format == DataFormats.UnicodeText
				&& m_textObject != null)
				return true;
			else if(format == DataFormats.Rtf
				&& m_rtfObject != null)
				return true;
			return false;
		}

		//
		// Summary:
		//     Retrieves the data  associated with a specified type of object.
		//
		// Parameters:
		//   format:
		//     A Type representing the format of the data to retrieve.
		//
		// Returns:
		//     The data associated with the specified format, or null if the data is not in
		//     that format, and nonconvertable to that format.
		object System.Windows.Forms.IDataObject.GetData(Type format)
		{
			// A typeof(string) request returns the Unicode text, because the UnicodeText test
			// comes first.
			if(format.FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
				return this.m_clipboardEditorControl;
			else if(format == DataFormats.UnicodeText.GetType())
				return this.m_textObject;
			else if(format == DataFormats.Rtf.GetType())
				return this.m_rtfObject;
			return null;
		}

		//
		// Summary:
		//     Retrieves the data  associated with the specified data format.
		//
		// Parameters:
		//   format:
		//     A String that represents a format.
		//
		// Returns:
		//     The data associated with the specified format, or null if the data is not in
		//     that format, and nonconvertable to that format.
		object System.Windows.Forms.IDataObject.GetData(string format)
		{
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
				return this.m_clipboardEditorControl;
			else if(format == DataFormats.UnicodeText)
				return this.m_textObject;
			else if(format == DataFormats.Rtf)
				return this.m_rtfObject;
			return null;
		}
		//
		// Summary:
		//     Retrieves the data  associated with the specified data format, using a Boolean
		//     to determine whether to convert the data to the format.
		//
		// Parameters:
		//   format:
		//     A String representing a format.
		//   autoConvert:
		//     true to convert the data to the specified format; false to attempt to get the
		//     data in the specified format as is.
		//
		// Returns:
		//     The data associated with the specified format, or null if the data is not in
		//     that format, and nonconvertable to that format.
		object System.Windows.Forms.IDataObject.GetData(string format, bool autoConvert)
		{
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
				return this.m_clipboardEditorControl;
			else if(format == DataFormats.UnicodeText)
				return this.m_textObject;
			else if(format == DataFormats.Rtf)
				return this.m_rtfObject;
			return null;
		}

		//
		// Summary:
		//     Returns a list of all formats that data  is in, or can be converted to.
		//
		// Returns:
		//     An array of String objects indicating all formats that are available.
		string[] System.Windows.Forms.IDataObject.GetFormats()
		{
			int count = 0;
			if(m_textObject != null) count++;
			if(m_rtfObject != null) count++;
			if(m_clipboardEditorControl != null) count++;

			string[] formats = new string[count];

			count = 0;
			// The order is fixed: the editor object first, then Unicode text, then RTF. It is the
			// order EnumFormatEtc reports and QueryGetData searches. When nothing is held the
			// array is empty.
			if(m_clipboardEditorControl != null)
				formats[count++] = "BribeRia.Editor.ClipboardObject.ClipboardEditorObject";
			if(m_textObject != null)
				formats[count++] = DataFormats.UnicodeText;
			// RTF is always the last slot filled, so count does not need to be advanced here.
			if(m_rtfObject != null)
				formats[count] = DataFormats.Rtf;

			return formats;
		}

		//
		// Summary:
		//     Returns a list of all formats that data in an object is in, or can be converted
		//     to, using a Boolean to determine whether to retrieve all formats that the data
		//     can be converted to, or only native data formats.
		//
		// Parameters:
		//   autoConvert:
		//     true to retrieve all formats that the data can be converted to; false to retrieve
		//     only native data formats.
		//
		// Returns:
		//     An array of String objects that indicates formats that the data is in, or can
		//     be converted to.
		string[] System.Windows.Forms.IDataObject.GetFormats(bool autoConvert)
		{
			// autoConvert is ignored, because no format is converted to another.
			return ((System.Windows.Forms.IDataObject)this).GetFormats();
		}

		//
		// Summary:
		//     Stores the specified data  in this instance, using the class of the data as
		//     the format.
		//
		// Parameters:
		//   data:
		//     The data to store.
		public void SetData(object data)
		{
			// data must not be null, since GetType is called on it. The editor object is matched
			// by its exact full type name. Any string that contains "rtf" (case-sensitive,
			// anywhere in it) goes to the RTF slot, and every other string goes to the text slot.
			if(data.GetType().FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
				this.m_clipboardEditorControl = data;
			else if(data is string)
			{
				string s = data as string;
				if(s.IndexOf("rtf") != -1)
					this.m_rtfObject = s;
				else
					this.m_textObject = s;
			}
		}
		//
		// Summary:
		//     Stores the specified data  in this instance, using the class type as the format.
		//
		// Parameters:
		//   format:
		//     A Type representing the format to associate with the data.
		//
		//   data:
		//     The data to store.
		void System.Windows.Forms.IDataObject.SetData(Type format, object data)
		{
			if(format.FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
			{
				if(data.GetType().FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
					this.m_clipboardEditorControl = data;
			}
			else if(format == DataFormats.UnicodeText.GetType())
			{
				if(data is string)
				{
					string s = data as string;
					if(s.IndexOf("rtf") != -1)
						this.m_rtfObject = s;
					else
						this.m_textObject = s;
				}
			}
		}

		//
		// Summary:
		//     Stores the specified data  in this instance, using the specified format.
		//
		// Parameters:
		//   format:
		//     The String representing the format associated with the object.
		//
		//   data:
		//     The data to store.
		void System.Windows.Forms.IDataObject.SetData(string format, object data)
		{
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
			{
				if(data.GetType().FullName == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
					this.m_clipboardEditorControl = data;
			}
			else if(format == DataFormats.UnicodeText)
			{
				if(data is string)
					this.m_textObject = data as string;
			}
			else if(format == DataFormats.Rtf)
				this.m_rtfObject = data as string;
		}

		//
		// Summary:
		//     Stores the specified data  in this instance, using the specified format and
		//     autoConvert value.
		//
		// Parameters:
		//   format:
		//     The String representing the format associated with the data.
		//
		//   autoConvert:
		//     true to allow the data to be converted to another format; otherwise, false.
		//
		//   data:
		//     The data to store.
		void System.Windows.Forms.IDataObject.SetData(string format, bool autoConvert, object data)
		{
			// Unlike the overload without autoConvert, this one stores any object under the editor
			// format without checking its type, and autoConvert is ignored.
			if(format == "BribeRia.Editor.ClipboardObject.ClipboardEditorObject")
				this.m_clipboardEditorControl = data;
			else if(format == DataFormats.UnicodeText)
			{
				if(data is string)
					this.m_textObject = data as string;
			}
			else if(format == DataFormats.Rtf)
				this.m_rtfObject = data as string;
		}
		
		#endregion

		#region private helpers

		private IntPtr SetUnicodeStringData(string sData)
		{
			// get the bytes for the unicode text string, followed by two null bytes
			byte[] unicodeBytes = Encoding.Unicode.GetBytes(sData);
			// The block is two bytes longer than the UTF-16 text so that the last two bytes form
			// the wide null terminator. For "Hi" that is 4 text bytes and a 6-byte block.
			IntPtr hGlob = GlobalAlloc( GMEM_MOVEABLE, unicodeBytes.Length + 2 );
			IntPtr pMem = GlobalLock(new HandleRef(null, hGlob));
			System.Runtime.InteropServices.Marshal.Copy(unicodeBytes, 0, pMem, unicodeBytes.Length);
			System.Runtime.InteropServices.Marshal.WriteByte(pMem, unicodeBytes.Length, (byte)'\0');
			System.Runtime.InteropServices.Marshal.WriteByte(pMem, unicodeBytes.Length + 1, (byte)'\0');
			GlobalUnlock(new HandleRef(null, hGlob));
			return hGlob;
		}
		
		private IntPtr SetAsciiStringData(string sData)
		{
			// get the bytes for the ascii text string, followed by one null byte
			byte[] asciiBytes = Encoding.ASCII.GetBytes(sData);
			// RTF is sent as single-byte text with one null byte after it. For "{\rtf1}" that is 7
			// bytes and an 8-byte block. Encoding.ASCII turns any character above 0x7F into '?'.
			IntPtr hGlob = GlobalAlloc( GMEM_MOVEABLE, asciiBytes.Length + 1 );
			IntPtr pMem = GlobalLock(new HandleRef(null, hGlob));
			System.Runtime.InteropServices.Marshal.Copy(asciiBytes, 0, pMem, asciiBytes.Length);
			System.Runtime.InteropServices.Marshal.WriteByte(pMem, asciiBytes.Length, (byte)0);
			GlobalUnlock(new HandleRef(null, hGlob));
			return hGlob;
		}
		
		private string GetUnicodeStringData(IntPtr hGlobal)
		{
			// GlobalSize reports the block's allocated size, which can be larger than the size
			// requested. The whole block is decoded, so a block made by SetUnicodeStringData comes
			// back with its null terminator (and any slack) at the end of the string.
			uint clipSize = GlobalSize(hGlobal);
			byte[] myBytes = new byte[clipSize];
			System.Runtime.InteropServices.Marshal.Copy(hGlobal, myBytes, 0, (int)clipSize);
			return Encoding.Unicode.GetString(myBytes, 0, (int)clipSize);
		}

		private string GetAsciiStringData(IntPtr hGlobal)
		{
			uint clipSize = GlobalSize(hGlobal);
			byte[] myBytes = new byte[clipSize];
			System.Runtime.InteropServices.Marshal.Copy(hGlobal, myBytes, 0, (int)clipSize);
			return Encoding.ASCII.GetString(myBytes, 0, (int)clipSize);
		}

		private IntPtr SetStreamData(object obj)
		{
			// serialize the object to a memory stream
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, obj);
			byte[] objBytes = stream.ToArray();
			stream.Close();

			// allocate and lock some movable memory
			IntPtr hGlob = GlobalAlloc( GMEM_MOVEABLE, objBytes.Length );
			IntPtr pMem = GlobalLock(new HandleRef(null, hGlob));

			// Copy the memory-based stream bytes to the locked memory
			System.Runtime.InteropServices.Marshal.Copy(objBytes, 0, pMem, objBytes.Length);

			// The block must be unlocked before it is handed out, so that the receiver can lock it
			// itself. Clipboard HGLOBALs are GMEM_MOVEABLE.
			GlobalUnlock(new HandleRef(null, hGlob));
			return hGlob;
		}
		
		private byte[] GetStreamData(IntPtr hGlobal)
		{
			// Returns every byte of the block. This can be more than SetStreamData wrote if
			// GlobalAlloc rounded the size up.
			uint clipSize = GlobalSize(hGlobal);
			byte[] myBytes = new byte[clipSize];
			System.Runtime.InteropServices.Marshal.Copy(hGlobal, myBytes, 0, (int)clipSize);
			return myBytes;
		}
		

		#endregion
	}
}
