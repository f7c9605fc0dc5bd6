/*
 * Drives a unit's floating health bar. ConfigMe has to run first: it caches every child renderer,
 * the x scale and the "FXHealthBar" child. SetVisuals then hides everything at zero health;
 * otherwise it shows the bar, picks the ATK and DEF box textures by the sign of each modifier,
 * tints the bar by health fraction and stores the level. LateUpdate reads that stored level each
 * frame and holds the "HealthBarScale" animation at a matching point.
 */
using System;

[Serializable]
public class UnitHealthBar : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D modAtkb;
    public UnityEngine.Texture2D modAtkd;
    public UnityEngine.Texture2D modDefb;
    public UnityEngine.Texture2D modDefd;
    private UnityEngine.GameObject healthbar;
    private float healthLevel;
    private UnityEngine.Component[] allRenderers;
    private float scaleX;

    /// <summary>
    /// Must be called before SetVisuals, because the foreach loops there run over allRenderers and
    /// would fail while it is still null.
    /// </summary>
    public virtual void ConfigMe()
    {
        scaleX = transform.localScale.x;
        // Gathers renderers on this object and all its children; SetVisuals later tells them apart
        // only by their GameObject names.
        allRenderers = GetComponentsInChildren(typeof(UnityEngine.Renderer));
        healthbar = transform.FindChild("FXHealthBar").gameObject;
    }

    /// <summary>
    /// Health is checked against 0.25, 0.5 and 1, so it is treated as a fraction of full health;
    /// modifiers matter only by their sign.
    /// </summary>
    public virtual void SetVisuals(float health, int modATK, int modDEF)
    {
        // Exactly zero hides every cached renderer, including the modifier boxes, and returns
        // without updating healthLevel.
        if (health == 0)
        {
            foreach (UnityEngine.Renderer renderer in allRenderers)
            {
                renderer.enabled = false;
            }
        }
        else
        {
            foreach (UnityEngine.Renderer renderer in allRenderers)
            {
                if (renderer.gameObject.name == "ModelBar" || renderer.gameObject.name == "Black")
                {
                    renderer.enabled = true;
                }

                if (renderer.gameObject.name == "ATK Box")
                {
                    // A positive modifier shows the boosted texture, a negative one the reduced
                    // texture, and zero hides the box; the DEF box below follows the same rule.
                    if (modATK > 0)
                    {
                        renderer.enabled = true;
                        renderer.material.mainTexture = modAtkb;
                    }
                    else
                    {
                        if (modATK < 0)
                        {
                            renderer.enabled = true;
                            renderer.material.mainTexture = modAtkd;
                        }
                        else
                        {
                            renderer.enabled = false;
                        }
                    }
                }

                if (renderer.gameObject.name == "DEF Box")
                {
                    if (modDEF > 0)
                    {
                        renderer.enabled = true;
                        renderer.material.mainTexture = modDefb;
                    }
                    else
                    {
                        if (modDEF < 0)
                        {
                            renderer.enabled = true;
                            renderer.material.mainTexture = modDefd;
                        }
                        else
                        {
                            renderer.enabled = false;
                        }
                    }
                }
            }

            foreach (UnityEngine.Renderer renderer in allRenderers)
            {
                if (renderer.gameObject.name == "ModelBar")
                {
                    // The checks run in ascending order and each later match overwrites the tint:
                    // 0.2 stays red, 0.6 ends yellowish, and only exactly 1 turns green; zero or
                    // below sets no tint.
                    if (health > 0)
                    {
                        renderer.material.SetColor("_TintColor", new UnityEngine.Color(1, 0, 0, 1));
                    }

                    if (health > 0.25f)
                    {
                        renderer.material.SetColor("_TintColor", new UnityEngine.Color(1, 0.92f, 0.016f, 1));
                    }

                    if (health > 0.5f)
                    {
                        renderer.material.SetColor("_TintColor", new UnityEngine.Color(1, 0.92f, 0.016f, 1));
                    }

                    if (health == 1)
                    {
                        renderer.material.SetColor("_TintColor", new UnityEngine.Color(0, 1, 0, 1));
                    }
                }
            }

            // Stored for LateUpdate, which turns it into the bar's animation position.
            healthLevel = health;
        }
    }

    public virtual void LateUpdate()
    {
        // Skipped until ConfigMe has found the bar, and while healthLevel is zero, its starting
        // value.
        if (healthbar && healthLevel != 0)
        {
            if (!healthbar.animation.isPlaying)
            {
                healthbar.animation.Play();
                // Speed zero stops the clip from advancing by itself, so the bar's length comes
                // only from the normalizedTime set below.
                healthbar.animation["HealthBarScale"].speed = 0;
            }

            // Maps health onto the clip backwards: full health sits at time 0, and health 0.75
            // puts the clip at 0.25 of its length.
            healthbar.animation["HealthBarScale"].normalizedTime = 1 - healthLevel;
        }
    }
}
