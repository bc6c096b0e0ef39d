using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RECT = NetTools.OldDefine.RECT;

namespace GraphicModule
{
	[Serializable]
	public class ObjectArgsBitmap
	{
		/// <summary>
		/// The image file, named relative to the module's folder.
		/// </summary>
		public string	sBitmapFile = "";
		public int		nOverlayMethod = 0;
	}

	/// <summary>
	/// An image file drawn over the zone.
	/// </summary>
	[Serializable]
	public class ObjectBitmap : ObjectExpand
	{
		public ObjectArgsBitmap		objArgs;
		[NonSerialized]
		private Image				imageCache = null;

		public ObjectBitmap(ObjectCommonProperty common, Form form, RECT rect, ObjectPublicGroupLayer parent, ObjectGeneral general, ObjectArgsBitmap args)
		{
			InitExpand(EnumObjectType.Bitmap, common, parent, null, general, "Bitmap1");
			objArgs = args;
			UpdateZone(form, rect.left, rect.top, rect.right, rect.bottom);
		}

		/// <summary>
		/// Full path of a file named relative to the module's folder.
		/// </summary>
		public static string FamilyPath(ObjectCommonProperty common, string file)
		{
			string dir = Path.GetDirectoryName(common.sModuleName);
			if(dir == null) return file;
			return Path.Combine(dir, file);
		}

		/// <summary>
		/// Reads an image without keeping its file open; null when it cannot be read.
		/// </summary>
		public static Image LoadImageFile(string path)
		{
			try
			{
				using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				using(Image image = Image.FromStream(fs))
				{
					return new Bitmap(image);
				}
			}
			catch(Exception)
			{
				return null;
			}
		}

		private Image GetImage()
		{
			if(imageCache == null) imageCache = LoadImageFile(FamilyPath(objCommonProperty, objArgs.sBitmapFile));
			return imageCache;
		}

		/// <summary>
		/// Gives the zone the image's own size, keeping its top-left corner.
		/// </summary>
		public void SetOriginalSize()
		{
			Image image = GetImage();
			if(image == null) return;
			Rectangle rc = GetNormalRect();
			UpdateZone(null, rc.Left, rc.Top, rc.Left + image.Width - 1, rc.Top + image.Height - 1);
		}

		public override void GetFamilyFile(ArrayList list)
		{
			FAMILY_FILE_STRUCT.AddFamilyFile(list, objArgs.sBitmapFile);
		}

		public override void ChangeFamilyFile(ArrayList list)
		{
			objArgs.sBitmapFile = FAMILY_FILE_STRUCT.ChangedName(list, objArgs.sBitmapFile);
			Dispose();
		}

		public override void Dispose()
		{
			if(imageCache != null) imageCache.Dispose();
			imageCache = null;
		}

		public override void Draw(Graphics g)
		{
			Rectangle rc = GetNormalRect();
			Image image = GetImage();
			if(image == null)
			{
				base.Draw(g);
				return;
			}
			g.DrawImage(image, rc.Left, rc.Top, rc.Width + 1, rc.Height + 1);
		}
	}
}
