/*
 * Rocks the ship on a noise-driven swell: each frame, 2D simplex noise sampled at a point that
 * drifts with time sets the local height, and the height differences to samples one step away
 * along each axis set pitch and roll.
 */
using UnityEngine;

public class ShipyardShipRocking : MonoBehaviour
{
    private static float m_delta = 0.1f;

    public Vector2 m_waveScale = new Vector3(1, 1);
    public Vector2 m_waveVelocity = new Vector2(1, 1);
    public float m_waveAmplitude = 0.1f;

    public float m_yRotation = 130.0f;
    private SimplexNoise2D m_noise = new SimplexNoise2D();

    void OnEnable()
    {
        Update();
    }

    void Update()
    {
        float y = Time.time * m_waveVelocity.y * m_waveScale.y, x = Time.time * m_waveVelocity.x * m_waveScale.x;
        float curH = m_noise.Generate(x, y) * m_waveAmplitude,
            nextH = m_noise.Generate(x + m_delta * m_waveScale.x, y) * m_waveAmplitude - curH,
            nextV = m_noise.Generate(x, y + m_delta * m_waveScale.y) * m_waveAmplitude - curH;
        // Slope becomes tilt: a rise of 0.01 over the 0.1 step gives atan(0.1), about 5.7 degrees.
        float xRot = Mathf.Atan(-nextH / m_delta) * Mathf.Rad2Deg, zRot = Mathf.Atan(nextV / m_delta) * Mathf.Rad2Deg;
        transform.localRotation = Quaternion.Euler(new Vector3(xRot, m_yRotation, zRot));
        var pos = transform.localPosition;
        pos.y = curH;
        transform.localPosition = pos;
    }
}
