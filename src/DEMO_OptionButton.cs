/*
 * A clickable toggle that turns one generate flag of a DEMO_lootGenerator on or off and shows that
 * state on its own material. Start stores the material's starting colour as the colour to fade
 * back to, then applies activeAtStartUp through OptionState. OptionState shifts the texture offset
 * and sets the single flag chosen by objectList. The generator rebuilds its lootObjects from those
 * flags every FixedUpdate. Clicking flips the state through the onOff string, while hovering
 * starts ColourChange fades toward overState and back toward the stored colour.
 */
using UnityEngine;
using System.Collections;
/* Designed to be setup as parent with the option button visuals in the child,
 Set the target to the instance you want the options applied to */
public class DEMO_optionButton : MonoBehaviour 
{
public enum ObjectList
{
dollarBills3D,
dollarBillsIcon,
goldBars3D,
goldBarsIcon,
goldCoins3D,
goldCoinsIcon,
hpBoosters3D, 
hpBoostersIcon,
ammoPacks3D,
ammoPacksIcon,
xpTokens3D,
xpTokensIcon,
}
/// <summary>
/// Not set in the inspector: Start copies the material colour here, and it becomes the target of
/// the fade on mouse exit.
/// </summary>
Color offState;
public Color overState;
public Color clickState;
private string buttonState;
/// <summary>
/// Holds "On" or "Off" once Start has run; OnMouseDown treats any value other than "Off" as on.
/// </summary>
private string onOff;
public bool activeAtStartUp;
public DEMO_lootGenerator target;
public ObjectList objectList;
/// <summary>
/// Length of a hover fade in seconds; with zero or less the fade loop never runs and the colour
/// stays as it was.
/// </summary>
public float fadeTime = 0.25f;

void Start () 
{
offState = GetComponent<Renderer>().material.color;

// The two checks cover both bool values, so exactly one state is applied at startup.
if(activeAtStartUp == true)
{
OptionState("On");
}

if(activeAtStartUp == false)
{
OptionState("Off");
}


}	

void OnMouseEnter()
{
	StartCoroutine(ColourChange("Over"));
}

void OnMouseExit()
{
	StartCoroutine(ColourChange ("Off"));
}

/// <summary>
/// Only "On" and "Off" do anything; any other string leaves the texture, the flags and onOff
/// unchanged.
/// </summary>
void OptionState( string optionState)
{
if(optionState == "Off")
{
	// Offset 0 shows the texture from its start, while the on state below shifts it by half its
	// width.
	GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,0);
			// At most one of these branches matches, since objectList holds a single value.
			if(objectList == ObjectList.dollarBills3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateDB3 = false;
			}
			if(objectList == ObjectList.dollarBillsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateDBI = false;
			}
			if(objectList == ObjectList.goldBars3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGB3 = false;
			}
			if(objectList == ObjectList.goldBarsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGBI = false;
			}
			if(objectList == ObjectList.goldCoins3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGC3 = false;
			}
			if(objectList == ObjectList.goldCoinsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGCI = false;
			}
			if(objectList == ObjectList.hpBoosters3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateHB3 = false;
			}
			if(objectList == ObjectList.hpBoostersIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateHBI = false;
			}
			if(objectList == ObjectList.ammoPacks3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateAP3 = false;
			}
			if(objectList == ObjectList.ammoPacksIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateAPI = false;
			}
			if(objectList == ObjectList.xpTokens3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateXP3 = false;
			}
			if(objectList == ObjectList.xpTokensIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateXPI = false;
			}
onOff = "Off";
}

if(optionState == "On")
{
GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f,0);
			if(objectList == ObjectList.dollarBills3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateDB3 = true;
			}
			if(objectList == ObjectList.dollarBillsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateDBI = true;
			}
			if(objectList == ObjectList.goldBars3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGB3 = true;
			}
			if(objectList == ObjectList.goldBarsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGBI = true;
			}
			if(objectList == ObjectList.goldCoins3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGC3 = true;
			}
			if(objectList == ObjectList.goldCoinsIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateGCI = true;
			}
			if(objectList == ObjectList.hpBoosters3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateHB3 = true;
			}
			if(objectList == ObjectList.hpBoostersIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateHBI = true;
			}
			if(objectList == ObjectList.ammoPacks3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateAP3 = true;
			}
			if(objectList == ObjectList.ammoPacksIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateAPI = true;
			}
			if(objectList == ObjectList.xpTokens3D)
			{
				target.GetComponent<DEMO_lootGenerator>().generateXP3 = true;
			}
			if(objectList == ObjectList.xpTokensIcon)
			{
				target.GetComponent<DEMO_lootGenerator>().generateXPI = true;
			}

onOff = "On";
}
}

void OnMouseDown()
{


// The click colour is set at once, and a later hover fade starts from it, because ColourChange
// reads the current colour.
GetComponent<Renderer>().material.color = clickState;
        if(onOff == "Off")
        {
		    OptionState("On");
        }
        else
        {
            OptionState("Off");
        }

		
}

 /// <summary>
 /// Each frame blends from the colour at call time toward the target by (fadeTime - timeLeft) /
 /// fadeTime; with fadeTime 0.25, after 0.1 s timeLeft is 0.15, giving 0.4 of the way.
 /// </summary>
 public IEnumerator ColourChange(string buttonState)
{ 

    Color currentColor = GetComponent<Renderer>().material.color;
		
        float timeLeft = fadeTime;

        while (timeLeft > 0)
        {
        if(buttonState == "Over")
        {
             GetComponent<Renderer>().material.color = Color.Lerp(currentColor, overState, (fadeTime - timeLeft) / fadeTime);
        }
        if(buttonState == "Off")
        {
		    GetComponent<Renderer>().material.color = Color.Lerp(currentColor, offState, (fadeTime - timeLeft) / fadeTime);
		}
        
            // Waits one frame before subtracting that frame's deltaTime, so the first blend uses 0
            // and the colour is unchanged.
            yield return 0;
       
            timeLeft -= Time.deltaTime;
        }
    
}

}
