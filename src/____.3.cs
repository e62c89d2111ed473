/*
 * Popup that drifts upward at 1.5 units per second and removes itself after 5 seconds or when
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class 顶级弹窗 : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 5);
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void Update()
    {
        transform.Translate(Vector2.up*Time.deltaTime*1.5f);
    }

    private void OnClick()
    {
        Destroy(gameObject);
    }
}
