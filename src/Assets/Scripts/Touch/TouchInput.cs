/*
 * Tracks touch input in static state that is polled once per frame through SynchronizedUpdate.
 * captureTouchEvent first turns the first touch's phase into down and first-down flags.
 * processTouchEvent then derives tap, hold and swipe states and their release events from those
 * flags and a countdown timer. Init must run before the first update, because it sets the hold
 * duration and swipe sensitivity. The release flags stay true for one processing pass and are
 * cleared on the next one, and isHold and the other queries just read these flags.
 */
using UnityEngine;
using System.Collections.Generic;



public class TouchInput : MonoBehaviour
{
    public static Vector2 m_cursor;
    public static Vector2 m_cursorFirstTouch;
    public static Vector2 m_cursorMove;

    public static Vector2 m_swipeMove;
    public static float m_swipeSensitivity;

    public static bool m_bSwiped;
    public static bool m_bSwiping;
    public static bool m_bSwipedAndReleased;

    public static Vector2 m_cursorPixel;
    public static Vector2 m_cursorPixelMove;

    private static bool m_bFirstDown;
    private static bool m_bDown;
    public static bool m_bHold;
    private static bool m_bClickedAndReleased;
    private static bool m_bHoldAndReleased;

    /// <summary>
    /// Number of down updates before a touch counts as a hold; Init sets it to 12. m_timerDown
    /// counts down from this value while the touch is held.
    /// </summary>
    private static int m_durationDown;
    public static int m_timerDown;

    private static Vector3 m_cameraVelocity;

    public GameObject m_trackingObject;

    public static List<int> m_keyCodes;
    public static List<bool> m_bKeysDown;
    public static List<bool> m_bKeysHold;
    public static List<bool> m_bKeysPressedAndReleased;
    public static List<bool> m_bKeysHoldAndReleased;
    public static List<int> m_timerKeysDown;

    public static void Init()
    {
        m_cursor.x = 0;
        m_cursor.y = 0;

        m_cursorMove.x = 0;
        m_cursorMove.y = 0;

        m_bFirstDown = false;
        m_bDown = false;
        m_bClickedAndReleased = false;
        m_bHold = false;
        m_bHoldAndReleased = false;

        m_bSwiped = false;
        m_bSwiping = false;
        m_bSwipedAndReleased = false;

        m_swipeMove = Vector2.zero;
        m_swipeSensitivity = 1;

        m_durationDown = 12;
        m_timerDown = m_durationDown;

        m_cameraVelocity = Vector3.zero;
    }

    public static void setCursorMoveSensitivity(float sensitivity)
    {
        m_swipeSensitivity = sensitivity;
    }

    //bool
    public static bool isFirstTouchDown()
    {
        return m_bFirstDown;
    }

    public static bool isTouchDown()
    {
        return m_bDown;
    }

    public static bool isTouchedAndReleased()
    {
        return m_bClickedAndReleased;
    }

    public static bool isHold()
    {
        return m_bHold;
    }

    public static bool isHoldAndReleased()
    {
        return m_bHoldAndReleased;
    }

    public static bool isSwiped()
    {
        return m_bSwiped;
    }

    public static bool isSwiping()
    {
        return m_bSwiping;
    }

    public static bool isSwipedAndReleased()
    {
        return m_bSwipedAndReleased;
    }

    //chore
    private static void cursorOnDown()
    {
        m_bFirstDown = true;
        m_bDown = true;
    }

    private static void cursorOnUp()
    {
        m_bFirstDown = false;
        m_bDown = false;
    }

    private static void captureMouseEvent()
    {
        if (Input.GetMouseButton(0))
        {
            cursorOnDown();
        }
        else
        {
            cursorOnUp();
        }
    }

    private static void captureKeyboardEvent()
    {
    }

    /// <summary>
    /// Considers only the first touch. Began, Stationary and Moved count as down; Ended, Canceled
    /// or no touch count as up. cursorOnDown raises m_bFirstDown on every down frame, and
    /// processTouchEvent drops it after the first one.
    /// </summary>
    private static void captureTouchEvent()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Began) // Finger down
            {
                cursorOnDown();
            }

            if (touch.phase == TouchPhase.Ended) // Finger up
            {
                cursorOnUp();
            }

            if (touch.phase == TouchPhase.Stationary) // Finger resting (ie on screen but not moving)
            {
                cursorOnDown();
            }

            if (touch.phase == TouchPhase.Moved) // Finger moving on glass
            {
                cursorOnDown();
            }

            if (touch.phase == TouchPhase.Canceled) // Finger no longer registers, happens occasionally
            {
                cursorOnUp();
            }
        }
        else
        {
            cursorOnUp();
        }
    }

    private static void processTouchEvent()
    {
        // One-frame release events from the previous pass are cleared before new ones can be set.
        if (m_bClickedAndReleased)
        {
            m_bClickedAndReleased = false;
        }

        if (m_bHoldAndReleased)
        {
            m_bHoldAndReleased = false;
        }

        // With no touch present, the cursor, hold timer and swipe state are left as they were this
        // frame.
        if (Input.touchCount <= 0)
        {
            return;
        }

        Touch touch = Input.touches[0];

        // Holds the previous position minus the current one, so a drag from x = 100 to x = 130
        // gives -30.
        m_cursorMove.x = m_cursor.x - touch.position.x;
        m_cursorMove.y = m_cursor.y - touch.position.y;

        m_cursor.x = touch.position.x;
        m_cursor.y = touch.position.y;

        m_cursorPixel = PixelPerfectCamera.cursorToPixelCoord(m_cursor);
        m_cursorPixelMove = PixelPerfectCamera.cursorToPixelCoord(m_cursorMove);

        if (m_bDown)
        {
            // The timer is still full only on the first frame of a press, so that frame records
            // m_cursorFirstTouch. On later frames the timer is already lower, so m_bFirstDown is
            // cleared and isFirstTouchDown is true for one frame only.
            if (m_bFirstDown)
            {
                if (m_timerDown < m_durationDown)
                {
                    m_bFirstDown = false;
                }
                else
                {
                    m_cursorFirstTouch = m_cursor;
                }
            }

            // Starting at 12, the timer reaches 0 on the twelfth down update, which sets m_bHold.
            if (m_timerDown > 0)
            {
                --m_timerDown;
                if (m_timerDown <= 0)
                {
                    m_timerDown = 0;
                    m_bHold = true;
                }
            }
        }
        else
        {
            // On release, a timer that reached 0 means hold-released; any partial countdown means
            // tap-released. Both reset the timer for the next press.
            if (m_bHold)
            {
                m_bHoldAndReleased = true;
            }
            else if (m_timerDown < m_durationDown)
            {
                m_bClickedAndReleased = true;
            }

            m_bDown = false;
            m_bHold = false;
            m_timerDown = m_durationDown;
        }

        if (m_bSwipedAndReleased)
        {
            m_bSwipedAndReleased = false;
        }

        // While down and not swiping, a swipe fires once the distance from the first touch reaches
        // the sensitivity. For example, a first touch at (100,100) and a cursor at (104,103) give
        // a magnitude of 5, which is at least 1, so m_swipeMove becomes (4,3).
        if (!m_bSwiped && !m_bSwiping)
        {
            if (isHold() || isTouchDown())
            {
                Vector2 vecSwipe = m_cursor - m_cursorFirstTouch;
                if (vecSwipe.magnitude >= m_swipeSensitivity)
                {
                    m_bSwiped = true;
                    m_swipeMove = vecSwipe;
                }
            }
            else
            {
                m_swipeMove = Vector2.zero;
            }
        }
        else
        {
            // On the pass after a swipe fires, a touch still down switches to swiping and this
            // branch repeats each frame; on release it raises swipe-released. m_bSwiped is cleared
            // either way, so it lasts one frame.
            if (isTouchDown())
            {
                m_bSwiping = true;
            }
            else
            {
                m_bSwiping = false;
                m_bSwipedAndReleased = true;
            }

            m_bSwiped = false;
        }
    }

    /// <summary>
    /// Capture must run before processing, since processTouchEvent reads the down flags that
    /// capture sets.
    /// </summary>
    public static void SynchronizedUpdate()
    {
        captureTouchEvent();
        processTouchEvent();
    }
}
