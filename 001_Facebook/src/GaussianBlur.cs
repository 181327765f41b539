using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One-shot camera effect: blurs a single frame into m_blurredImage, then disables itself until
/// StartBlurring enables it again.
/// </summary>
[RequireComponent(typeof (Camera))]
[ExecuteInEditMode]
public class GaussianBlur : MonoBehaviour
{
  public Shader m_shader;
  public RawImage m_blurredImage;
  [Range(0.0f, 6f)]
  public int m_downsize = 1;
  public List<Camera> m_camerasToDisable = new List<Camera>();
  private Material m_material;
  private RenderTexture m_blurred;
  private List<bool> m_oldCameraStatus = new List<bool>();

  private void OnEnable()
  {
    // Creates the material only once, and only when a shader is assigned.
    if (!(bool) ((Object) this.m_shader) || (bool) ((Object) this.m_material))
      return;
    this.m_material = new Material(this.m_shader);
    if (!(bool) ((Object) this.m_material))
      return;
    this.m_material.hideFlags = HideFlags.DontSave;
  }

  private void StartBlurring()
  {
    this.enabled = true;
  }

  public void StopBlurring()
  {
    if ((Object) this.m_material != (Object) null)
      Object.DestroyImmediate((Object) this.m_material);
    // Cameras and the image are restored only after a blurred frame has been made, since
    // m_oldCameraStatus is filled only then.
    if (!((Object) this.m_blurred != (Object) null))
      return;
    ((Behaviour) this.m_blurredImage).enabled = false;
    Object.DestroyImmediate((Object) this.m_blurred);
    for (int index = 0; index < this.m_camerasToDisable.Count; ++index)
      ((Behaviour) this.m_camerasToDisable[index]).enabled = this.m_oldCameraStatus[index];
  }

  private void OnRenderImage(RenderTexture src, RenderTexture dest)
  {
    src.filterMode = FilterMode.Bilinear;
    // Each step of m_downsize halves the size: 1920 wide with m_downsize 2 gives 480.
    int width = src.width >> this.m_downsize;
    int height = src.height >> this.m_downsize;
    RenderTexture temporary1 = RenderTexture.GetTemporary(width, height, 0, src.format);
    temporary1.filterMode = FilterMode.Bilinear;
    // Three shader passes in order: downsample, then two blur passes; each temporary is released
    // once read.
    Graphics.Blit((Texture) src, temporary1, this.m_material, 0);
    RenderTexture temporary2 = RenderTexture.GetTemporary(width, height, 0, src.format);
    temporary2.filterMode = FilterMode.Bilinear;
    Graphics.Blit((Texture) temporary1, temporary2, this.m_material, 1);
    RenderTexture.ReleaseTemporary(temporary1);
    RenderTexture temporary3 = temporary2;
    // A persistent texture, not a temporary, because the RawImage keeps showing it after this
    // frame.
    this.m_blurred = new RenderTexture(width, height, 0, src.format);
    this.m_blurred.hideFlags = HideFlags.DontSave;
    this.m_blurred.DiscardContents();
    this.m_blurred.filterMode = FilterMode.Bilinear;
    Graphics.Blit((Texture) temporary3, this.m_blurred, this.m_material, 2);
    RenderTexture.ReleaseTemporary(temporary3);
    // Records each camera's state so StopBlurring can restore it; entries line up with
    // m_camerasToDisable by index.
    this.m_oldCameraStatus.Clear();
    for (int index = 0; index < this.m_camerasToDisable.Count; ++index)
    {
      this.m_oldCameraStatus.Add(((Behaviour) this.m_camerasToDisable[index]).enabled);
      ((Behaviour) this.m_camerasToDisable[index]).enabled = false;
    }
    ((Behaviour) this.m_blurredImage).enabled = true;
    this.m_blurredImage.texture = (Texture) this.m_blurred;
    Graphics.Blit((Texture) this.m_blurred, dest);
    // Disabling stops OnRenderImage, so the blur is computed for only one frame.
    this.enabled = false;
  }
}
