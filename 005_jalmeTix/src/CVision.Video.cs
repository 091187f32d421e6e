namespace jalmeTix
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;

	public partial class CVision
	{
		/// <summary>
		/// Camera numbers UpdateNetworkCameraFiles takes besides a single camera.
		/// </summary>
		public enum VisionSaveCode
		{
			SAVECODE_NEW_OR_DELETE = 0
		}

		/// <summary>
		/// Fetches the video of the current camera when it is live, new video is waiting or force is
		/// set, then repaints. Offline or without a connected camera the video is cleared to black once.
		/// </summary>
		public void UpdateVideo([MarshalAs(UnmanagedType.U1)] bool force)
		{
			if (this.m_displayHwnd == 0 || this.m_videoDisabled)
			{
				return;
			}
			if (this.m_initVideo)
			{
				this.m_initVideo = false;
				this.InitVideo();
				force = true;
			}
			int camera = this.m_currentCamera;
			bool online = !this.m_offLineMode && camera > 0 && camera <= this.NetworkCameras.Count && this.NetworkCameras[camera].Connected;
			if (online && (force || this.m_showLive || this.m_newVideoReady))
			{
				CVisionSequence sequence = this.m_currentSequence;
				this.m_newVideoReady = false;
				if (this.NetworkCameras[camera].GetVideo(sequence == null ? 0 : sequence.SequenceNumber, sequence == null ? "" : sequence.Name,
					this.m_showLive && !this.m_showingModel, this.m_displayVideoWidth, this.m_displayVideoHeight,
					this.m_displayXOffset, this.m_displayYOffset, this.m_zoom, this.m_videoData) != 0)
				{
					return;
				}
				this.m_videoCleared = false;
			}
			else if (!online && !this.m_videoCleared)
			{
				Array.Clear(this.m_videoData, 0, this.m_videoData.Length);
				this.m_videoCleared = true;
			}
			else if (!force && !this.m_newGraphicsReady)
			{
				return;
			}
			BitmapData bits = this.m_videoBitmap.LockBits(new Rectangle(0, 0, this.m_displayVideoWidth, this.m_displayVideoHeight), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
			for (int y = 0; y < this.m_displayVideoHeight; y++)
			{
				Marshal.Copy(this.m_videoData, y * this.m_displayVideoWidth, bits.Scan0 + y * bits.Stride, this.m_displayVideoWidth);
			}
			this.m_videoBitmap.UnlockBits(bits);
			this.PaintImage();
		}

		/// <summary>
		/// Draws the video and, when graphics are on, the current sequence's graphics into the
		/// graphics bitmap and copies it to the display window. In model view the don't-care mask is
		/// laid over it.
		/// </summary>
		public void PaintImage()
		{
			if (this.NoPaint || this.m_displayHwnd == 0 || this.m_videoBitmap == null)
			{
				return;
			}
			this.LockPaint();
			try
			{
				Graphics graphics = this.m_videoGraphics;
				graphics.Clear(Color.Black);
				graphics.DrawImage(this.m_videoBitmap, 0, 0, this.m_displayVideoWidth, this.m_displayVideoHeight);
				if ((this.m_graphicsEnabled || this.m_showingModel) && this.m_currentSequence != null)
				{
					this.m_currentSequence.Draw(this.m_runtimeGraphicsOnly);
				}
				Bitmap shown = this.m_graphicsBitmap;
				if (this.m_showingModel && this.m_modelDontCareMask != null)
				{
					Rectangle all = new Rectangle(0, 0, this.m_displayWidth, this.m_displayHeight);
					if (this.m_dontCareBitmap != null)
					{
						this.m_dontCareBitmap.Dispose();
						this.m_dontCareEraseBitmap.Dispose();
					}
					this.m_dontCareEraseBitmap = this.m_graphicsBitmap.Clone(all, PixelFormat.Format24bppRgb);
					this.m_dontCareBitmap = this.m_graphicsBitmap.Clone(all, PixelFormat.Format24bppRgb);
					this.m_vgMouse.DrawDontCareMask();
					shown = this.m_dontCareBitmap;
				}
				using (Graphics display = Graphics.FromHwnd((IntPtr)this.m_displayHwnd))
				{
					display.DrawImageUnscaled(shown, 0, 0);
				}
				this.m_newGraphicsReady = false;
			}
			finally
			{
				this.UnlockPaint();
			}
			if (this.m_updateSizeHandles)
			{
				this.m_updateSizeHandles = false;
				this.m_vgMouse.UpdateSizeHandles();
			}
		}
	}
}
