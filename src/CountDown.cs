/*
 * Shows a once-per-second countdown in a UI text; startit runs StartCountdown as a coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CountDown : MonoBehaviour
{
    public Text countdownText;
    public float countdownTime = 3f;

    public void startit()
    {
        StartCoroutine(StartCountdown());
    }
    public IEnumerator StartCountdown()
    {
        float currentTime = countdownTime;
        // With 3 it shows 3, 2, 1 a second apart; zero is never written, so the last value stays.
        while (currentTime > 0)
        {
            countdownText.text = currentTime.ToString("F0") + " Seconds";
            yield return new WaitForSeconds(1f);
            currentTime--;
        }
    }
}
