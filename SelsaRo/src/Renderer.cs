/*
 * Turns an Animation's layers and frames into bitmaps. For each render frame, GetFrameIndex picks
 * the frame in each layer that covers it. RenderFrame then scales from the animation's base
 * resolution to the output size and draws every object; objects with motions are first copied and
 * positioned by AnimateObject. RenderBackground stacks all layers at one frame and fades the
 * result through CreateGhostImage, and CombineImages stacks finished images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace SelsaRo
{
	public class Renderer
	{
		public Renderer() {}

		public Bitmap RenderBMP(Animation mov, Size res, bool keepLayers)
		{
			Bitmap bmp = new Bitmap(res.Width, res.Height);
			Graphics g = Graphics.FromImage(bmp);
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.SmoothingMode = SmoothingMode.HighQuality;
			// Draws only the first layer's first frame, as render frame 0.
			RenderFrame(g, mov.Layers[0].Frames[0], res, mov.Resolution, 0, false);
			return bmp;
		}
		/// <summary>
		/// Writes the frames startFrame to endFrame, counted from 1, as F_(frame - 1).png.
		/// </summary>
		public void RenderPNG(Animation mov, Size res, string outputDir, bool keepLayers, int startFrame, int endFrame)
		{
			if (mov != null && res.Width > 0 && res.Height > 0 && Directory.Exists(outputDir))
			{
				for (int l = 0; l < mov.Layers.Count; l++) // for each layer
				{
					Layer layer = mov.Layers[l];
					string dir = Path.Combine(outputDir, "Layer_" + l);
					if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
					// r is zero-based, so startFrame 1 and endFrame 3 render r = 0, 1, 2.
					for (int r = startFrame - 1; r < endFrame; r++) // for each frame to be rendered
					{
						Bitmap bmp = new Bitmap(res.Width, res.Height);
						Graphics g = Graphics.FromImage(bmp);
						g.CompositingQuality = CompositingQuality.HighQuality;
						g.SmoothingMode = SmoothingMode.AntiAlias;
						// When no frame covers r, a transparent image is still written, so file
						// numbering has no gaps.
						int index = GetFrameIndex(layer, r);
						if (index >= 0)
						{
							RenderFrame(g, layer.Frames[index], res, mov.Resolution, r, false);
						}
						else
						{
							g.Clear(Color.Transparent);
						}
						string pngPath = Path.Combine(dir, "F_" + r + ".png");
						bmp.Save(pngPath, ImageFormat.Png);
						g.Dispose();
						bmp.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Returns the first frame whose range StartFrame to StartFrame + Span - 1 holds
		/// renderFrame, or -1; e.g. StartFrame 10 with Span 5 covers 10 to 14, where overlapping
		/// frames resolve to the earlier one and Span 0 covers nothing.
		/// </summary>
		private int GetFrameIndex(Layer layer, int renderFrame)
		{
			for (int k = 0; k < layer.Frames.Count; k++)
			{
				if (renderFrame >= layer.Frames[k].StartFrame && renderFrame <= layer.Frames[k].StartFrame + layer.Frames[k].Span - 1)
				{
					return k;
				}
			}
			return -1;
		}
		private void RenderFrame(Graphics g, Frame frame, Size res, Size baseRes, int frameIndex, bool isGhost)
		{
			Matrix m = new Matrix();
			// The smaller ratio keeps the aspect ratio; e.g. base 640x480 into 1280x720 gives
			// min(1.5, 2) = 1.5, leaving 320 pixels unused on the right.
			double scale = Math.Min((float)res.Height / baseRes.Height, (float)res.Width / baseRes.Width);
			m.Scale((float)scale, (float)scale, MatrixOrder.Prepend);
			if (frame != null && m != null)
			{
				// Clearing here wipes anything drawn before on this Graphics, so callers that lay
				// several layers on one bitmap render each on its own.
				g.Clear(Color.Transparent);
				g.Transform = m;
				for (int j = 0; j < frame.XObjects.Count; j++)
				{
					XObject newObj = null;
					// Animation works on the object returned by AnimIO.CloneObject, not on the one
					// stored in the frame.
					if (frame.XObjects[j].Motions.Count > 0) newObj = AnimateObject(frame, frame.XObjects[j], frameIndex);
					else newObj = frame.XObjects[j];
					if (isGhost) newObj.DrawGhost(g);
					else newObj.Draw(g);
				}
			}
		}
		private XObject AnimateObject(Frame frame, XObject obj, int frameIndex)
		{
			XObject newObj = (XObject)AnimIO.CloneObject(obj);
			for (int j = 0; j < newObj.Motions.Count; j++)
			{
				// Only MotionPath changes the object here; LineFill on non-shapes, Size, Rotation
				// and Order are skipped, and other motion types pass through with no effect.
				if (newObj.Type != XObjectType.Shape && newObj.Motions[j].MotionType == MotionType.LineFill) continue;
				else if (newObj.Motions[j].MotionType == MotionType.Size || newObj.Motions[j].MotionType == MotionType.Rotation || newObj.Motions[j].MotionType == MotionType.Order)
				{
					continue;
				}
				else if (newObj.Motions[j].MotionType == MotionType.MotionPath)
				{
					// Progress along the path counts from the frame's start, e.g. render frame 15 of a
					// frame starting at 10 with a 20-frame motion gives 0.25.
					PointF pointToMove = newObj.Motions[j].Path.GetPositionAlongPath(1f / newObj.Motions[j].Duration * (frameIndex - frame.StartFrame));
					// Move takes an offset, so subtracting the centre lands the centre on the path
					// point; e.g. centre (100,50) and point (130,40) move by (30,-10).
					newObj.Move(new PointF(pointToMove.X - newObj.CenterPoint.X, pointToMove.Y - newObj.CenterPoint.Y));
				}
			}
			return newObj;
		}

		public Bitmap RenderBackground(Animation mov, Size res, int bgFrameIndex, int currLayerIndex, int currFrameIndex)
		{
			int totalFrames = mov.GetTotalFrames();
			// A frame past the animation's end yields a 1x1 bitmap instead of a full-size one.
			if (bgFrameIndex > totalFrames) return new Bitmap(1, 1);
			Bitmap bmp = new Bitmap(res.Width, res.Height);
			Graphics g = Graphics.FromImage(bmp);
			g.CompositingQuality = CompositingQuality.HighSpeed;
			g.SmoothingMode = SmoothingMode.HighSpeed;
			for (int l = 0; l < mov.Layers.Count; l++) // for each layer
			{
				int index = GetFrameIndex(mov.Layers[l], bgFrameIndex);
				if (index >= 0)
				{
					// Each layer is rendered on its own bitmap and laid over the ones below.
					using (Bitmap layerBmp = new Bitmap(res.Width, res.Height))
					using (Graphics layerG = Graphics.FromImage(layerBmp))
					{
						RenderFrame(layerG, mov.Layers[l].Frames[index], res, mov.Resolution, bgFrameIndex, false);
						g.DrawImageUnscaled(layerBmp, 0, 0);
					}
				}
			}
			g.Dispose();
			// Alpha drops to 5%, e.g. 255 becomes 12 after the byte cast truncates 12.75.
			Bitmap ghost = CreateGhostImage(bmp, 0.05f);
			bmp.Dispose();
			return ghost;
		}
		public Bitmap CreateGhostImage(Bitmap sourceBitmap, float multiplier) // scales each pixel's alpha by the multiplier
		{
			// A new Bitmap(width, height) is Format32bppArgb, so RenderBackground's bitmap passes
			// this check.
			if (sourceBitmap == null || (sourceBitmap.PixelFormat != PixelFormat.Format32bppArgb && sourceBitmap.PixelFormat != PixelFormat.Format32bppPArgb)) throw new ArgumentException("sourceBitmap cannot be null and must be a 32 pixel format");
			// The copy is edited, so sourceBitmap keeps its pixels.
			Bitmap bitmap = new Bitmap(sourceBitmap);
			Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, bitmap.PixelFormat);
			IntPtr pointer = data.Scan0;
			int bytes = data.Stride * bitmap.Height;
			byte[] pixelData = new byte[bytes];
			Marshal.Copy(pointer, pixelData, 0, bytes);
			// In 32-bit formats each pixel is four bytes with alpha last, and rows have no
			// padding, so every fourth byte from index 3 is an alpha value; a multiplier from 0 to
			// 1 keeps it within byte range.
			for (int i = 3; i < pixelData.Length; i += 4)
			{
				pixelData[i] = (byte)(pixelData[i] * multiplier);
			}
			Marshal.Copy(pixelData, 0, pointer, bytes);
			bitmap.UnlockBits(data);
			return bitmap;
		}
		public Image CombineImages(List<Image> images)
		{
			if (images != null && images.Count > 0)
			{
				// The first image, cloned, sets the output size; later images are drawn at the
				// origin unscaled, each over the earlier ones, with anything past the edges
				// clipped. An empty list also throws.
				Image combinedImage = (Image)images[0].Clone();
				Graphics g = Graphics.FromImage(combinedImage);
				for (int i = 1; i < images.Count; i++)
				{
					g.DrawImageUnscaled(images[i], 0, 0);
				}
				return combinedImage;
			}
			else throw new ArgumentNullException("images", "images must not be null");
		}
	}
}
