/*
 * Turns drags on an on-screen stick into boat throttle and turning. Throttle is only ever -1, 0 or
 * 1, switching once the stick passes half the radius vertically. Turning is proportional once it
 * passes a tenth of the radius horizontally. On release the stick recentres, unless sticky
 * throttle is on, in which case a throttle beyond the dead zone is kept. Disabling the stick or
 * calling Stop zeroes both controls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler {
  public Image m_joystick;
  public Image m_background;

  /// <summary>
  /// Dead zones are fractions of the radius: x applies to turning, y to throttle.
  /// </summary>
  Vector2 m_deadZone = new Vector2(0.1f, 0.5f);
  bool m_sticky;
  float m_maxDistance;

  public delegate void MoveAction();
  public static event MoveAction OnMove;

  void Start()
  {
    m_maxDistance = m_background.rectTransform.rect.width * 0.5f;
    // A missing preference reads as 0, so sticky throttle is off by default.
    m_sticky = PlayerPrefs.GetInt("controls.sticky_throttle") != 0;
  }

  void OnDisable()
  {
    if (SingletonBehaviour<InstanceController>.Instance != null &&
        SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat != null)
    {
      SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetThrottle(0f);
      SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetTurning(0f);
    }
  }

  public void OnPointerDown(PointerEventData eventData)
  {
    if (OnMove != null)
    {
      OnMove();
    }
    OnDrag(eventData);
  }

  public void OnPointerUp(PointerEventData eventData)
  {
    Vector2 position;
    RectTransformUtility.ScreenPointToLocalPointInRectangle(
          m_background.rectTransform,
          eventData.position,
          null,
          out position);

    position.x = 0;
    // Sticky mode keeps the vertical offset only if it is past the throttle dead zone, so a
    // release at 60% of the radius keeps full throttle and one at 30% stops the boat.
    position.y = m_sticky ? DeadZone(position.y, m_deadZone.y * m_maxDistance) : 0;

    m_joystick.transform.localPosition = Vector2.ClampMagnitude(position, m_maxDistance);

    float ratioHeight = ClampToFull(Mathf.Clamp(position.y, -m_maxDistance, m_maxDistance) / m_maxDistance, m_deadZone.y);

    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetThrottle(ratioHeight);
    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetTurning(0f);
  }

  public void OnDrag(PointerEventData eventData)
  {
    Vector2 position;
    RectTransformUtility.ScreenPointToLocalPointInRectangle(
          m_background.rectTransform,
          eventData.position,
          null,
          out position);

    m_joystick.transform.localPosition = new Vector3(
      Mathf.Clamp(position.x, -m_maxDistance, m_maxDistance),
      Mathf.Clamp(position.y, -m_maxDistance, m_maxDistance));

    float ratioHeight = ClampToFull(Mathf.Clamp(position.y, -m_maxDistance, m_maxDistance) / m_maxDistance, m_deadZone.y);

    // Past the dead zone turning stays proportional: x at 40% of the radius gives 0.4, while x at
    // 5% gives 0.
    float ratioWidth = DeadZone(Mathf.Clamp(position.x, -m_maxDistance, m_maxDistance) / m_maxDistance, m_deadZone.x);

    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetThrottle(ratioHeight);
    // Turning is flipped when reversing; Mathf.Sign(0) is 1, so at zero throttle turning keeps its
    // direction.
    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetTurning(ratioWidth * Mathf.Sign(ratioHeight));
  }

  float DeadZone(float value, float threshold)
  {
    if (value >= threshold)
    {
      return value;
    }
    if (value <= -threshold)
    {
      return value;
    }
    return 0f;
  }

  float ClampToFull(float value, float threshold)
  {
    if (value >= threshold)
    {
      return 1f;
    }
    if (value <= -threshold)
    {
      return -1f;
    }
    return 0f;
  }

  public void Stop()
  {
    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetThrottle(0f);
    SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.SetTurning(0f);
    m_joystick.transform.localPosition = Vector2.zero;
  }
}
