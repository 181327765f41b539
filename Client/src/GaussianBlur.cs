/*
 * Blurs one rendered frame of the attached camera into a texture shown by a RawImage, then
 * disables itself so the blurred picture stays frozen. OnEnable creates the material, and
 * OnRenderImage blurs the frame and turns off the listed cameras. StopBlurring frees the texture
 * and material and restores those cameras' earlier enabled states.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof (Camera))]
[ExecuteInEditMode]
public class GaussianBlur : MonoBehaviour
{
  public Shader m_shader;
  public RawImage m_blurredImage;
  /// <summary>
  /// Each step halves the width and height: 2 turns 1920x1080 into 480x270.
  /// </summary>
  [Range(0.0f, 6f)]
  public int m_downsize = 1;
  public List<Camera> m_camerasToDisable = new List<Camera>();
  private Material m_material;
  private RenderTexture m_blurred;
  /// <summary>
  /// Enabled state of each camera in m_camerasToDisable, kept by index when OnRenderImage turns
  /// them off.
  /// </summary>
  private List<bool> m_oldCameraStatus = new List<bool>();

  private void OnEnable()
  {
    // Builds the material once; after StopBlurring destroys it, the next enable builds a new one.
    if (!(bool) this.m_shader || (bool) this.m_material)
      return;
    this.m_material = new Material(this.m_shader);
    if (!(bool) this.m_material)
      return;
    this.m_material.hideFlags = HideFlags.DontSave;
  }

  private void StartBlurring()
  {
    this.enabled = true;
  }

  public void StopBlurring()
  {
    if (this.m_material != null)
      Object.DestroyImmediate(this.m_material);
    // Without a blurred texture the cameras were never turned off, so the image and cameras are
    // left as they are.
    if (!(this.m_blurred != null))
      return;
    this.m_blurredImage.enabled = false;
    Object.DestroyImmediate(this.m_blurred);
    for (int index = 0; index < this.m_camerasToDisable.Count; ++index)
      this.m_camerasToDisable[index].enabled = this.m_oldCameraStatus[index];
  }

  private void OnRenderImage(RenderTexture src, RenderTexture dest)
  {
    src.filterMode = FilterMode.Bilinear;
    int width = src.width >> this.m_downsize;
    int height = src.height >> this.m_downsize;
    RenderTexture downsampled = RenderTexture.GetTemporary(width, height, 0, src.format);
    downsampled.filterMode = FilterMode.Bilinear;
    // Material passes 0, 1 and 2 run in sequence at the reduced size; each temporary texture is
    // released once its pass is done.
    Graphics.Blit(src, downsampled, this.m_material, 0);
    RenderTexture firstBlur = RenderTexture.GetTemporary(width, height, 0, src.format);
    firstBlur.filterMode = FilterMode.Bilinear;
    Graphics.Blit(downsampled, firstBlur, this.m_material, 1);
    RenderTexture.ReleaseTemporary(downsampled);
    this.m_blurred = new RenderTexture(width, height, 0, src.format);
    this.m_blurred.hideFlags = HideFlags.DontSave;
    this.m_blurred.DiscardContents();
    this.m_blurred.filterMode = FilterMode.Bilinear;
    Graphics.Blit(firstBlur, this.m_blurred, this.m_material, 2);
    RenderTexture.ReleaseTemporary(firstBlur);
    this.m_oldCameraStatus.Clear();
    for (int index = 0; index < this.m_camerasToDisable.Count; ++index)
    {
      this.m_oldCameraStatus.Add(this.m_camerasToDisable[index].enabled);
      this.m_camerasToDisable[index].enabled = false;
    }
    this.m_blurredImage.enabled = true;
    this.m_blurredImage.texture = this.m_blurred;
    Graphics.Blit(this.m_blurred, dest);
    // Disabling the component stops further OnRenderImage calls, so the blur is computed for a
    // single frame.
    this.enabled = false;
  }
}
