/*
 * Loads every frame of a GIF file from disk into Unity textures once, in Awake, then draws them
 * one after another in OnGUI at a fixed screen position. The frame shown is chosen from Unity's
 * frame counter and speed, so the animation runs in rendered frames, not in seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

public class AnimatedGIFDrawer : MonoBehaviour {

    private List<Texture2D> gifFrames = new List<Texture2D>();
	
	public string loadingGifPath;
	public Vector2 drawPosition;
	
	public float speed = 1.0f;
	
    void Awake()
    {
        var gifImage = System.Drawing.Image.FromFile(loadingGifPath);

        var dimension = new FrameDimension(gifImage.FrameDimensionsList[0]);        
        var frameCount = gifImage.GetFrameCount(dimension);


        for (int i = 0; i < frameCount; i++)
        {
            gifImage.SelectActiveFrame(dimension, i);
            var frame = new Bitmap(gifImage.Width, gifImage.Height);
            System.Drawing.Graphics.FromImage(frame).DrawImage(gifImage, Point.Empty);
            var frameTexture = new Texture2D(frame.Width, frame.Height);
            for (int x = 0; x < frame.Width; x++)
            {
                for (int y = 0; y < frame.Height; y++)
                {
                    System.Drawing.Color sourceColor = frame.GetPixel(x, y);
                    // System.Drawing bitmaps store row 0 at the top and Texture2D stores row 0 at
                    // the bottom, so y is mirrored: on a 64-pixel-high frame, y=0 goes to row 63.
                    frameTexture.SetPixel(x, frame.Height - 1 - y, new Color32(sourceColor.R, sourceColor.G, sourceColor.B, sourceColor.A));
                }
            }
            frameTexture.Apply();
            gifFrames.Add(frameTexture);
        }
    }

    void OnGUI()
    {
        // The draw size comes from the first frame. Example: with speed 0.5, 10 frames and
        // Time.frameCount 23, the value is 11.5 % 10 = 1.5, which is cast down to frame 1.
        GUI.DrawTexture(new Rect(drawPosition.x, drawPosition.y, gifFrames[0].width, gifFrames[0].height), gifFrames[((int)((Time.frameCount * speed) % gifFrames.Count))]);
    }
}
