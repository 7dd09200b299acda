// Stand-in for DevExpress.Utils (appearance holders, image lists, enums) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

	/// <summary>Which of the appearance's values are set.</summary>
	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
	}

	/// <summary>Text layout of an appearance.</summary>
	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
		public Trimming Trimming { get; set; }
	}

	/// <summary>Colours and font of a painted element; the owner reads them back when it paints.</summary>
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	/// <summary>A list of images, handed to controls by index.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public ImageCollection(IContainer container) { container?.Add(this); }
		public ImageCollectionImages Images { get; } = new ImageCollectionImages();
		public Size ImageSize { get; set; } = new Size(16, 16);
		public void AddImage(Image objImage, string szName) { Images.Add(objImage); Images.SetKeyName(Images.Count - 1, szName); }
		/// <summary>The image of a Windows Forms ImageList or an ImageCollection, null for a missing one.</summary>
		public static Image GetImage(object objList, int nIndex)
		{
			IList<Image> colImages = objList is ImageList objImageList ? objImageList.Images.Cast<Image>().ToList() : (objList as ImageCollection)?.Images;
			return colImages != null && nIndex >= 0 && nIndex < colImages.Count ? colImages[nIndex] : null;
		}
		/// <summary>Images stored by the designer: they are added to Images.</summary>
		public ImageCollectionStreamer ImageStream { set { if (value != null) Images.AddRange(value.Images); } }
	}

	/// <summary>The images of an ImageCollection, each may have a key name.</summary>
	public class ImageCollectionImages : List<Image>
	{
		public Dictionary<int, string> Keys { get; } = new Dictionary<int, string>();
		public void SetKeyName(int nIndex, string szName) => Keys[nIndex] = szName;
		/// <summary>Adds an image and gives its index.</summary>
		public new int Add(Image objImage) { base.Add(objImage); return Count - 1; }
		/// <summary>Adds an image under a key name and gives its index.</summary>
		public int Add(Image objImage, string szKey) { SetKeyName(Add(objImage), szKey); return Count - 1; }
		/// <summary>The image of a key name, null for none.</summary>
		public Image this[string szKey] => Keys.Where(k => k.Value == szKey).Select(k => this[k.Key]).FirstOrDefault();
	}

	/// <summary>The images of an ImageCollection as stored in resources.</summary>
	[Serializable]
	public class ImageCollectionStreamer
	{
		public ImageCollectionStreamer(IEnumerable<Image> colImages) { Images = new List<Image>(colImages); }
		public List<Image> Images { get; }
	}
}
