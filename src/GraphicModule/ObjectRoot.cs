using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using POINT = NetTools.OldDefine.POINT;

namespace GraphicModule
{
	/// <summary>
	/// One module (graphic screen): its objects under groupRoot, its size and background. The
	/// module file (*.modx) is the BinaryFormatter image of this object.
	/// </summary>
	[Serializable]
	public class ObjectRoot
	{
		public ObjectModuleRoot		groupRoot;
		public ObjectCommonProperty	objCommonProperty = new ObjectCommonProperty();
		public int					nOpticRate = 100;
		public int					nModuleSizeX = 800;
		public int					nModuleSizeY = 600;
		private int					nBaseX = 0;
		private int					nBaseY = 0;
		private string				sBackImage = "";
		private int					nBackImageX = 0;
		private int					nBackImageY = 0;
		private int					nBackBitmapDisplayMethod = 0;
		private Color				colorBack = Color.White;

		public ObjectRoot()
		{
			groupRoot = new ObjectModuleRoot(objCommonProperty);
			groupRoot.UpdateZone(null, 0, 0, nModuleSizeX - 1, nModuleSizeY - 1);
		}

		public void GetModuleSize(out int x, out int y)
		{
			x = nModuleSizeX;
			y = nModuleSizeY;
		}

		public int GetObjectHap()
		{
			return groupRoot.GetObjectHap();
		}

		/// <summary>
		/// Points every object of the module at this module's common property.
		/// </summary>
		public void SetCommonProperty()
		{
			groupRoot.objCommonProperty = objCommonProperty;
			RecurseSetCommonProperty(groupRoot);
		}

		private void RecurseSetCommonProperty(ObjectPublicGroupLayer gl)
		{
			ObjectPublic obj;
			for(int i = 0; i < gl.GetObjectHap(); i++)
			{
				obj = gl.GetPoint(i);
				obj.objCommonProperty = objCommonProperty;
				if(obj is ObjectPublicGroupLayer) RecurseSetCommonProperty((ObjectPublicGroupLayer)obj);
			}
		}

		/// <summary>
		/// The rate the view draws the module at, in percent.
		/// </summary>
		public void SetOpticRate(int rate)
		{
			nOpticRate = rate;
		}

		/// <summary>
		/// Where the view puts the module's origin.
		/// </summary>
		public void SetBasePoint(int x, int y)
		{
			nBaseX = x;
			nBaseY = y;
		}

		public void GetBasePoint(POINT pt)
		{
			pt.x = nBaseX;
			pt.y = nBaseY;
		}

		/// <summary>
		/// Zones are edited and kept at 100% in module coordinates (the view applies nOpticRate
		/// and the base point when it draws), so there is nothing to convert back.
		/// </summary>
		public void SetZoneAtPercent100()
		{
		}

		public string GetBackImage(out int x, out int y)
		{
			x = nBackImageX;
			y = nBackImageY;
			return sBackImage;
		}

		public void SetBackImage(string file, int x, int y)
		{
			sBackImage = file;
			nBackImageX = x;
			nBackImageY = y;
		}

		/// <summary>
		/// 0: the image at its own size at x,y; 1: stretched over the module; 2: tiled.
		/// </summary>
		public int GetBackBitmapDisplayMethod()				{ return nBackBitmapDisplayMethod; }
		public void SetBackBitmapDisplayMethod(int method)	{ nBackBitmapDisplayMethod = method; }
		public Color GetBackGroundColor()					{ return colorBack; }
		public void SetBackGroundColor(Color color)			{ colorBack = color; }

		/// <summary>
		/// The files the module uses: its background image and every object's files.
		/// </summary>
		public void GetFamilyFile(ArrayList list)
		{
			FAMILY_FILE_STRUCT.AddFamilyFile(list, sBackImage);
			groupRoot.GetFamilyFile(list);
		}

		/// <summary>
		/// Reads a module file into this object; false when the file cannot be read.
		/// </summary>
		public bool Load(IWin32Window owner, string path)
		{
			ObjectRoot root;
			try
			{
				using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					root = (ObjectRoot)new BinaryFormatter().Deserialize(fs);
				}
			}
			catch(Exception)
			{
				return false;
			}
			groupRoot = root.groupRoot;
			objCommonProperty = root.objCommonProperty;
			nOpticRate = root.nOpticRate;
			nModuleSizeX = root.nModuleSizeX;
			nModuleSizeY = root.nModuleSizeY;
			sBackImage = root.sBackImage;
			nBackImageX = root.nBackImageX;
			nBackImageY = root.nBackImageY;
			nBackBitmapDisplayMethod = root.nBackBitmapDisplayMethod;
			colorBack = root.colorBack;
			objCommonProperty.sModuleName = path;
			groupRoot.UpdateParentGroupLayer();
			SetCommonProperty();
			return true;
		}

		public void Save(string path)
		{
			objCommonProperty.sModuleName = path;
			using(FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				new BinaryFormatter().Serialize(fs, this);
			}
		}

		/// <summary>
		/// Draws the background and every object, in module coordinates.
		/// </summary>
		public void Draw(Graphics g)
		{
			using(SolidBrush brush = new SolidBrush(colorBack))
			{
				g.FillRectangle(brush, 0, 0, nModuleSizeX, nModuleSizeY);
			}
			if(sBackImage != null && sBackImage.Length > 0)
			{
				Image image = ObjectBitmap.LoadImageFile(ObjectBitmap.FamilyPath(objCommonProperty, sBackImage));
				if(image != null)
				{
					if(nBackBitmapDisplayMethod == 1) g.DrawImage(image, 0, 0, nModuleSizeX, nModuleSizeY);
					else if(nBackBitmapDisplayMethod == 2)
					{
						using(TextureBrush brush = new TextureBrush(image))
						{
							g.FillRectangle(brush, 0, 0, nModuleSizeX, nModuleSizeY);
						}
					}
					else g.DrawImage(image, nBackImageX, nBackImageY, image.Width, image.Height);
					image.Dispose();
				}
			}
			groupRoot.Draw(g);
		}
	}
}
