/*
 * Captures a region of the rendered frame into a texture. setScreenCaptureDimension clamps the
 * requested rectangle to the screen, and captureScreenShot arms a request. The next OnPostRender
 * then reads those pixels into m_texture and sets m_bCompletedScreenCaptured, which callers can
 * poll.
 */
using System;
using UnityEngine;

public class ScreenShotRenderer : MonoBehaviour
{
    //-----------------------------------------------------
    public Boolean  m_bCaptureScreen = false;
    public Boolean  m_bCompletedScreenCaptured = false;

    public Texture2D    m_texture;

    public int m_width;
    public int m_height;

    public int m_bgnX;
    public int m_bgnY;
    public int m_endX;
    public int m_endY;

    //----------------------------------------------------------------------------
    public void setScreenCaptureDimension(int x, int y, int width, int height)
    {
        //--- the coordinate "y" is with respect to the bottom-left corner of the window

        m_bgnX = x;
        m_bgnY = y;

        m_endX = m_bgnX + width;
        m_endY = m_bgnY + height;

        // Clamping keeps the rectangle inside the screen; for example, x = -10 with width 100
        // gives begin 0, end 90 and width 90.
        if(m_bgnX < 0)
        {
            m_bgnX = 0;
        }

        if(m_bgnY < 0)
        {
            m_bgnY = 0;
        }

        if(m_endX > Screen.width)
        {
            m_endX = Screen.width;
        }

        if(m_endY > Screen.height)
        {
            m_endY = Screen.height;
        }

        m_width = m_endX - m_bgnX;
        m_height = m_endY - m_bgnY;
    }

    //----------------------------------------------------------------------------
    public void captureScreenShot()
    {
        m_bCaptureScreen = true;
        m_bCompletedScreenCaptured = false;
    }

    private void OnPostRender()
    {
        if(m_bCaptureScreen)
        {
            // A new texture is allocated on each capture and replaces m_texture.
            Texture2D tex = new Texture2D(m_width, m_height);
            tex.ReadPixels(new Rect(m_bgnX, m_bgnY, m_width, m_height), 0, 0);

            m_texture = tex;
            m_texture.Apply();

            m_bCaptureScreen = false;
            m_bCompletedScreenCaptured = true;
        }
    }

}
