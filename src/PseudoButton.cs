/*
 * Makes a mesh act as a clickable button. Mouse events on its MeshCollider switch the emission
 * color of the renderer's material, and a press forwards value to
 * CycleDeletionGame.pseudoButtonPressed. setup must be called first, since it fetches the material
 * and collider that every other method uses.
 */
using UnityEngine;

public class PseudoButton : MonoBehaviour
{
    public PseudoButtonEnum value;

    Material material;
    int colorPropertyId;
    bool isMouseHoover;
    bool isMousePressed;
    MeshCollider meshCollider;
    /// <summary>
    /// Normal and hover share one color, and pressed and disabled share another, so hovering shows
    /// no change.
    /// </summary>
    static Color32 normalColor = new Color32(16, 16, 16, 255);
    static Color32 hoverColor = new Color32(16, 16, 16, 255);
    static Color32 pressedColor = new Color32(0, 0, 0, 255);
    static Color32 disabledColor = new Color32(0, 0, 0, 255);

    public void setup()
    {
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        // Reading .material gives this renderer its own material instance, so color changes affect
        // only this button.
        material = meshRenderer.material;
        meshCollider = GetComponent<MeshCollider>();
        colorPropertyId = Shader.PropertyToID("_Emission");
        reset();
    }

    public void setEnabledState(bool isEnabled)
    {
        material.SetColor(colorPropertyId, isEnabled ? normalColor : disabledColor);
        // A disabled collider receives no mouse events, so presses stop until it is enabled again.
        meshCollider.enabled = isEnabled;
    }

    public void reset()
    {
        isMouseHoover = isMousePressed = false;
        setEnabledState(true);
    }

    void OnMouseDown()
    {
        material.SetColor(colorPropertyId, pressedColor);
		isMousePressed = true;
        // The press is forwarded on mouse down, not on release.
        CycleDeletionGame.pseudoButtonPressed(value);
    }

    void OnMouseUp()
    {
		isMousePressed = false;
		material.SetColor(colorPropertyId, isMouseHoover ? hoverColor : normalColor);
    }

    void OnMouseEnter()
    {
        if (!isMousePressed)
        {
            material.SetColor(colorPropertyId, hoverColor);
        }
        isMouseHoover = true;
    }

    void OnMouseExit()
    {
        if (!isMousePressed)
        {
            material.SetColor(colorPropertyId, normalColor);
        }
		isMouseHoover = false;
    }
}
