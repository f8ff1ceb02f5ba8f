// Stand-in for the iTween tween plugin, which no registry serves (not its code): a component on
// the tweened object that scales it to a size, or shakes its position and puts it back, over
// scaled time.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 scaleFrom, scaleTo, shakeOrigin, shakeAmount;
    float scaleTime, scaleDone, shakeTime, shakeDone;

    static iTween On(GameObject target) => target.GetComponent<iTween>() ?? target.AddComponent<iTween>();

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        iTween tween = On(target);
        tween.scaleFrom = target.transform.localScale;
        tween.scaleTo = scale;
        tween.scaleTime = time;
        tween.scaleDone = 0;
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        iTween tween = On(target);
        if (tween.shakeDone >= tween.shakeTime)
            tween.shakeOrigin = target.transform.position;
        tween.shakeAmount = amount;
        tween.shakeTime = time;
        tween.shakeDone = 0;
    }

    void Update()
    {
        if (scaleDone < scaleTime)
        {
            scaleDone = System.Math.Min(scaleTime, scaleDone + Time.deltaTime);
            transform.localScale = Vector3.Lerp(scaleFrom, scaleTo, scaleDone / scaleTime);
        }
        if (shakeDone < shakeTime)
        {
            shakeDone += Time.deltaTime;
            transform.position = shakeDone < shakeTime
                ? shakeOrigin + new Vector3(Random.Range(-shakeAmount.x, shakeAmount.x), Random.Range(-shakeAmount.y, shakeAmount.y), Random.Range(-shakeAmount.z, shakeAmount.z))
                : shakeOrigin;
        }
    }
}
