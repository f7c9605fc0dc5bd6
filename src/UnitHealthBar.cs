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

    public virtual void ConfigMe()
    {
        scaleX = transform.localScale.x;
        allRenderers = GetComponentsInChildren(typeof(UnityEngine.Renderer));
        healthbar = transform.FindChild("FXHealthBar").gameObject;
    }

    public virtual void SetVisuals(float health, int modATK, int modDEF)
    {
        if (health == 0)
        {
            int i = 0;
            UnityEngine.Component[] renderers = allRenderers;
            int count = renderers.Length;
            while (i < count)
            {
                ((UnityEngine.Renderer) renderers[i]).enabled = false;
                i++;
            }
        }
        else
        {
            int i = 0;
            UnityEngine.Component[] renderers = allRenderers;
            int count = renderers.Length;
            while (i < count)
            {
                if (renderers[i].gameObject.name == "ModelBar" || renderers[i].gameObject.name == "Black")
                {
                    ((UnityEngine.Renderer) renderers[i]).enabled = true;
                }

                if (renderers[i].gameObject.name == "ATK Box")
                {
                    if (modATK > 0)
                    {
                        ((UnityEngine.Renderer) renderers[i]).enabled = true;
                        ((UnityEngine.Renderer) renderers[i]).material.mainTexture = modAtkb;
                    }
                    else
                    {
                        if (modATK < 0)
                        {
                            ((UnityEngine.Renderer) renderers[i]).enabled = true;
                            ((UnityEngine.Renderer) renderers[i]).material.mainTexture = modAtkd;
                        }
                        else
                        {
                            ((UnityEngine.Renderer) renderers[i]).enabled = false;
                        }
                    }
                }

                if (renderers[i].gameObject.name == "DEF Box")
                {
                    if (modDEF > 0)
                    {
                        ((UnityEngine.Renderer) renderers[i]).enabled = true;
                        ((UnityEngine.Renderer) renderers[i]).material.mainTexture = modDefb;
                    }
                    else
                    {
                        if (modDEF < 0)
                        {
                            ((UnityEngine.Renderer) renderers[i]).enabled = true;
                            ((UnityEngine.Renderer) renderers[i]).material.mainTexture = modDefd;
                        }
                        else
                        {
                            ((UnityEngine.Renderer) renderers[i]).enabled = false;
                        }
                    }
                }

                i++;
            }

            string nameObj = null;
            int j = 0;
            UnityEngine.Component[] barRenderers = allRenderers;
            int barCount = barRenderers.Length;
            while (j < barCount)
            {
                nameObj = barRenderers[j].gameObject.name;
                if (nameObj == "ModelBar")
                {
                    if (!(health <= 0))
                    {
                        ((UnityEngine.Renderer) barRenderers[j]).material.SetColor("_TintColor", new UnityEngine.Color(1, 0, 0, 1));
                    }

                    if (!(health <= 0.25f))
                    {
                        ((UnityEngine.Renderer) barRenderers[j]).material.SetColor("_TintColor", new UnityEngine.Color(1, 0.92f, 0.016f, 1));
                    }

                    if (!(health <= 0.5f))
                    {
                        ((UnityEngine.Renderer) barRenderers[j]).material.SetColor("_TintColor", new UnityEngine.Color(1, 0.92f, 0.016f, 1));
                    }

                    if (health == 1)
                    {
                        ((UnityEngine.Renderer) barRenderers[j]).material.SetColor("_TintColor", new UnityEngine.Color(0, 1, 0, 1));
                    }
                }

                j++;
            }

            healthLevel = health;
        }
    }

    public virtual void LateUpdate()
    {
        if (healthbar && healthLevel != 0)
        {
            if (!healthbar.animation.isPlaying)
            {
                healthbar.animation.Play();
                healthbar.animation["HealthBarScale"].speed = 0;
            }

            healthbar.animation["HealthBarScale"].normalizedTime = 1 - healthLevel;
        }
    }
}
