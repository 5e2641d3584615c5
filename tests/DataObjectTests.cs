/*
 * Tests the DataObject from two sides. Through the COM IDataObject, ComGetData and QueryGetData
 * ask for a clipboard format in an HGLOBAL and read the bytes back. Through the Windows Forms
 * IDataObject, formats are set, listed and read. The tests check the bytes and terminators of text
 * and RTF, the order in which formats are listed, clearing by Initialize, the type-based
 * overloads, and that the editor object comes out binary-serialized in both an HGLOBAL and a
 * stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using DataObject = BribeRia.DataObject;

namespace BribeRia.Editor.ClipboardObject
{
    /// <summary>
    /// The editor's clipboard object is not in this project; the DataObject knows it by full name.
    /// </summary>
    [Serializable]
    public class ClipboardEditorObject
    {
        /// <summary>
        /// Content is the only field, so a deserialized copy is compared by it.
        /// </summary>
        public string Content;
    }
}

namespace Security.Tests
{
    public class DataObjectTests
    {
        /// <summary>
        /// The editor format is listed under the editor object's full type name.
        /// </summary>
        const string EditorFormat = "BribeRia.Editor.ClipboardObject.ClipboardEditorObject";

        /// <summary>
        /// GlobalSize gives the size of the memory block behind an HGLOBAL, so the whole block is
        /// copied, terminators included.
        /// </summary>
        [DllImport("libbriberiawin32.so")]
        static extern uint GlobalSize(IntPtr hGlobal);

        static byte[] ComGetData(DataObject data, string format)
        {
            // DataFormats.GetFormat gives the numeric id of the format name, which FORMATETC holds
            // as a short.
            FORMATETC formatEtc = new FORMATETC { cfFormat = (short)DataFormats.GetFormat(format).Id, tymed = TYMED.TYMED_HGLOBAL };
            STGMEDIUM medium;
            ((System.Runtime.InteropServices.ComTypes.IDataObject)data).GetData(ref formatEtc, out medium);
            Assert.Equal(TYMED.TYMED_HGLOBAL, medium.tymed);
            // The array is sized from the memory block, not from the data, so trailing terminator
            // bytes are read as well.
            byte[] bytes = new byte[GlobalSize(medium.unionmember)];
            Marshal.Copy(medium.unionmember, bytes, 0, bytes.Length);
            return bytes;
        }

        static int QueryGetData(DataObject data, string format)
        {
            FORMATETC formatEtc = new FORMATETC { cfFormat = (short)DataFormats.GetFormat(format).Id, tymed = TYMED.TYMED_HGLOBAL };
            // QueryGetData reports through its HRESULT instead of throwing; 0 means the format is
            // offered.
            return ((System.Runtime.InteropServices.ComTypes.IDataObject)data).QueryGetData(ref formatEtc);
        }

        [Fact]
        public void TextAndRtfComeOutOfTheirHGlobalsWithTheirTerminators()
        {
            DataObject data = new DataObject();
            // Both calls pass a string: "{\rtf1}" is stored as RTF and "Hi" as Unicode text, so
            // two formats are filled.
            data.SetData("Hi");
            data.SetData(@"{\rtf1}");
            // Unicode text is UTF-16: two bytes per character plus a two-byte null, so "Hi" gives
            // 6 bytes.
            Assert.Equal(new byte[] { (byte)'H', 0, (byte)'i', 0, 0, 0 }, ComGetData(data, DataFormats.UnicodeText));
            // RTF is one byte per character with a single null byte: 7 characters plus 1 gives 8
            // bytes.
            Assert.Equal(new byte[] { (byte)'{', (byte)'\\', (byte)'r', (byte)'t', (byte)'f', (byte)'1', (byte)'}', 0 }, ComGetData(data, DataFormats.Rtf));
            Assert.Equal(0, QueryGetData(data, DataFormats.Rtf));
            // A format that was never set, such as Bitmap, gets a nonzero failure HRESULT.
            Assert.Equal(unchecked((int)0x80040064), QueryGetData(data, DataFormats.Bitmap));
        }

        [Fact]
        public void FormatsAreListedEditorTextRtfAndClearedByInitialize()
        {
            DataObject data = new DataObject();
            System.Windows.Forms.IDataObject forms = data;
            data.SetData(@"{\rtf1 x}");
            Assert.Equal(new[] { DataFormats.Rtf }, forms.GetFormats());
            data.SetData("plain");
            data.SetData(new BribeRia.Editor.ClipboardObject.ClipboardEditorObject());
            // The formats are listed as editor object, Unicode text, RTF, although they were set
            // in the order RTF, text, editor object.
            Assert.Equal(new[] { EditorFormat, DataFormats.UnicodeText, DataFormats.Rtf }, forms.GetFormats());
            Assert.Equal("plain", forms.GetData(DataFormats.UnicodeText));

            // Initialize empties every format, so nothing is listed or present afterwards.
            data.Initialize();
            Assert.Empty(forms.GetFormats());
            Assert.False(forms.GetDataPresent(DataFormats.Rtf));
        }

        [Fact]
        public void TypeOverloadsAnswerTextForStringAndTheEditorObjectForItsType()
        {
            DataObject data = new DataObject();
            System.Windows.Forms.IDataObject forms = data;
            Assert.False(forms.GetDataPresent(typeof(string)));
            // The typeof(string) overload also stores an RTF string in the RTF format, not in
            // Unicode text.
            forms.SetData(typeof(string), @"{\rtf1}");
            Assert.Equal(new[] { DataFormats.Rtf }, forms.GetFormats());
            forms.SetData(typeof(string), "text");
            Assert.Equal("text", forms.GetData(typeof(string)));

            var editorObject = new BribeRia.Editor.ClipboardObject.ClipboardEditorObject { Content = "para" };
            forms.SetData(typeof(BribeRia.Editor.ClipboardObject.ClipboardEditorObject), editorObject);
            Assert.True(forms.GetDataPresent(typeof(BribeRia.Editor.ClipboardObject.ClipboardEditorObject)));
            // GetData by type returns the same editor object instance that was set, not a copy.
            Assert.Same(editorObject, forms.GetData(typeof(BribeRia.Editor.ClipboardObject.ClipboardEditorObject)));
        }

        [Fact]
        public void EditorObjectComesOutOfItsHGlobalAndItsStreamSerialized()
        {
            DataObject data = new DataObject();
            data.SetData(new BribeRia.Editor.ClipboardObject.ClipboardEditorObject { Content = "para" });
            // Over COM the editor format is offered as an HGLOBAL holding BinaryFormatter bytes,
            // which deserialize to a copy with the same Content.
            Assert.Equal(0, QueryGetData(data, EditorFormat));
            var copy = (BribeRia.Editor.ClipboardObject.ClipboardEditorObject)new BinaryFormatter()
                .Deserialize(new MemoryStream(ComGetData(data, EditorFormat)));
            Assert.Equal("para", copy.Content);

            // The same format can also be asked for as TYMED_ISTREAM. The stream is read into a
            // 4096-byte buffer, and the count written to read tells how many of those bytes to
            // deserialize.
            FORMATETC formatEtc = new FORMATETC { cfFormat = (short)DataFormats.GetFormat(EditorFormat).Id, tymed = TYMED.TYMED_ISTREAM };
            STGMEDIUM medium;
            ((System.Runtime.InteropServices.ComTypes.IDataObject)data).GetData(ref formatEtc, out medium);
            Assert.Equal(TYMED.TYMED_ISTREAM, medium.tymed);
            IStream stream = (IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
            byte[] bytes = new byte[4096];
            // Four bytes of unmanaged memory receive the byte count that IStream.Read writes, and
            // are freed after the count is read.
            IntPtr read = Marshal.AllocHGlobal(4);
            stream.Read(bytes, bytes.Length, read);
            copy = (BribeRia.Editor.ClipboardObject.ClipboardEditorObject)new BinaryFormatter()
                .Deserialize(new MemoryStream(bytes, 0, Marshal.ReadInt32(read)));
            Marshal.FreeHGlobal(read);
            Assert.Equal("para", copy.Content);
        }
    }
}
