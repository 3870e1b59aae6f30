/*
 * Leaves the light at its intensity for Delay seconds, then lowers it by Down per second until it
 * reaches zero, where it stays.
 */
using UnityEngine;

public class csLightControl : MonoBehaviour {
    public Light _lihgt;

    //合計秒数を記録
    float _time = 0.0f;

    public float Delay = 0.5f; //消えるまでの時間
    public float Down= 1.00f; //滅する速度

    //毎フレーム処理される関数
    void Update()
    {
        //Deltatimeで合計秒数を加算する
        _time = _time + Time.deltaTime;

        //何秒(Dalay秒)以上経過した場合の処理
        if (_time > Delay)
        {
            if (_lihgt.intensity > 0)
            {
                _lihgt.intensity -= Time.deltaTime * Down;
            }
            //ライトが0(以下）になった場合の対応
            if (_lihgt.intensity <= 0)
            {
                // Clamps the overshoot from the last subtraction: for example, 0.02 minus 0.05
                // would leave -0.03.
                _lihgt.intensity = 0;
            }
        }


    }
}
