/*
 * Saves an uploaded image under a millisecond timestamp name in the OldSavePath folder. It then
 * writes a copy scaled to ZipRate pixels wide, aspect ratio kept, under the same name in
 * NewSavePath. The name is recorded in both OldName and NewName.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web.UI.HtmlControls;

namespace WebControlForLcy
{
	/// <summary>
	/// 图片上传：原图存到OldSavePath，宽ZipRate像素的缩略图存到NewSavePath（虚拟路径）。
	/// </summary>
	public class AspUpImage : HtmlInputFile
	{
		public int ZipRate;
		public string OldSavePath;
		public string NewSavePath;
		public string OldName = "";
		public string NewName = "";

		public void UpImages()
		{
			// With no upload both names keep their earlier values, "" by default.
			if (PostedFile == null || PostedFile.ContentLength == 0)
				return;
			string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(PostedFile.FileName);
			string oldDir = Page.Server.MapPath(OldSavePath);
			string newDir = Page.Server.MapPath(NewSavePath);
			Directory.CreateDirectory(oldDir);
			Directory.CreateDirectory(newDir);
			PostedFile.SaveAs(Path.Combine(oldDir, name));
			// The file is read back from disk to make the thumbnail. At ZipRate 120 a 400x200
			// image gives 120x60, and Math.Max keeps a very wide image at least one pixel high.
			using (Image image = Image.FromFile(Path.Combine(oldDir, name)))
			using (Bitmap thumb = new Bitmap(image, ZipRate, Math.Max(1, image.Height * ZipRate / image.Width)))
				thumb.Save(Path.Combine(newDir, name), image.RawFormat);
			OldName = name;
			NewName = name;
		}
	}
}
