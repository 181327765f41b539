/*
 * Makes Escape press this object's Button, but not while any dialog is being shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButton : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !DialogManager.Instance.IsShowingDialog())
        {
            GetComponent<Button>().onClick.Invoke();
        }
    }
}
