/*
 * Shows an averaged frame rate in the attached GUIText, refreshed every updateInterval seconds and
 * coloured by rate; the script disables itself when no GUIText is present.
 */
using UnityEngine;

public class HUDFPS : MonoBehaviour
{
    public float updateInterval = 0.5f;

    private float accum = 0;
    private int frames = 0;
    private float timeleft;

    void Start()
    {
        if (!GetComponent<GUIText>())
        {
            enabled = false;
            return;
        }
        timeleft = updateInterval;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds timeScale divided by deltaTime, so the average is of scaled rates; a frame with
        // zero deltaTime adds nothing but is still counted.
        accum += Time.deltaTime > 0 ? Time.timeScale / Time.deltaTime : 0;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            float fps = accum / frames;
            string format = System.String.Format("{0:F2} FPS", fps);
            GetComponent<GUIText>().text = format;

            // Below 10 shows red, 10 up to 30 yellow, and 30 or more green.
            if (fps < 30 && fps >= 10)
            {
                GetComponent<GUIText>().material.color = Color.yellow;
            }
            else if (fps < 10)
            {
                GetComponent<GUIText>().material.color = Color.red;
            }
            else
            {
                GetComponent<GUIText>().material.color = Color.green;
            }

            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
