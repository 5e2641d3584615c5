/*
 * Loads bitmaps and cursors embedded as manifest resources in this class's assembly, and draws
 * solid or bordered bitmaps pixel by pixel. Bitmap resource names are built from a size folder and
 * a file name, and cursor names from a Cursors folder.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BribeRia.Resources
{
	public class BitmapResourceRepository
	{
		public string SIZE16x16 = "16x16";
		public string SIZE48x16 = "48x16";
		private string Namespace = "BribeRia.Resources.";

		public BitmapResourceRepository()
		{

		}

		public Bitmap Get( string sBitmapFileName, string size, bool bTransparent )
		{
			if( sBitmapFileName == string.Empty )
				return null;

			// Only the two size strings held in the fields are accepted; any other size returns
			// null.
			if( ( size != SIZE16x16 ) && ( size != SIZE48x16 ) )
				return null;

			// For example, "a.bmp" at 16x16 becomes "BribeRia.Resources.Bitmap16x16.a.bmp".
			string imagePath = Namespace + "Bitmap" + size + "." + sBitmapFileName;
			Stream imageStream = this.GetType().Assembly.GetManifestResourceStream( imagePath );
			Bitmap bitmap = new Bitmap( imageStream );
			if( bTransparent )
				bitmap.MakeTransparent( bitmap.GetPixel( 0, 0 ) );
			return bitmap;
		}

		public Bitmap GetBorderedBitmap( 
			Color colour,
			int width,
			int height,
			PixelFormat format,
			Color borderColour,
			int border
			)
		{
			Bitmap bitmap = new Bitmap( width, height, format );
			for( int x = 0; x < width; ++x )
			{
				for( int y = 0; y < height; ++y )
				{
					bitmap.SetPixel( x, y, borderColour );
				}
			}
			// Overwrites the inner area, leaving the frame: width 10 and border 2 paint x 2 to 7.
			// If twice the border reaches the width or height, nothing is overwritten and the
			// whole bitmap keeps the border colour.
			for( int x = border; x < ( width - border ); ++x )
			{
				for( int y = border; y < ( height - border ); ++y )
				{
					bitmap.SetPixel( x, y, colour );
				}
			}
			return bitmap;
		}

		public Bitmap GetBitmap( 
			Color colour,
			int width,
			int height,
			PixelFormat format
			)
		{
			Bitmap bitmap = new Bitmap( width, height, format );
			for( int x = 0; x < width; ++x )
			{
				for( int y = 0; y < height; ++y )
				{
					bitmap.SetPixel( x, y, colour );
				}
			}
			return bitmap;
		}

		public Cursor GetCursor( string fileName )
		{
			string path = Namespace + "Cursors." + fileName;
			return new Cursor( this.GetType().Assembly.GetManifestResourceStream( path ) );
		}

		/// <summary>
		/// A fixed colour that is separate from the top-left pixel colour that Get makes
		/// transparent.
		/// </summary>
		public Color TransparentColor
		{
			get
			{
				return Color.Fuchsia;
			}
		}
	}
}
