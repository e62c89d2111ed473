/*
 * Floating sale text that rises one unit per second and is destroyed after 0.6 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class 首页小吃飘字 : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 0.6f);
    }

    void Update()
    {
        transform.Translate(Vector2.up * Time.deltaTime*1);
    }
}
