/*
 * Places a shadow plane on the ground below this object, found by a downward raycast against
 * layers 4 and 9, and shrinks and fades it with height. When the ray hits layer 4, treated as
 * water, the plane becomes a faint flat mark and a particle emitter follows the object instead.
 * Start must run before Update, since it finds OmbrePlane and WatterPlane and fits the linear
 * scale and alpha curves.
 */
using UnityEngine;

public class Ombre : MonoBehaviour {
	Transform thisTransform;
	
	float aAlpha = 0f;
	float bAlpha = 0f;
	float aScale = 0f;
	float bScale = 0f;
	Material material;
	
	float distance = 10f;
	
	Transform ombrePlane, watterEffect;

	int layerMaskGround;
	

	
	bool isWatter;
	
	Vector3 newPosition;
	
	void Start() {
		
	
		layerMaskGround = 1 << 4 | 1 << 9;
		newPosition = Vector3.zero;
		
		ombrePlane = GameObject.Find("OmbrePlane").transform;
		watterEffect = GameObject.Find("WatterPlane").transform;
		
		thisTransform = transform;
		
		
		
		float aHaut = 0.8f;
        float bHaut = 20f;
        float aBasScale = 0.4f;
        float bBasScale = 0.1f;
		
		// Line through (0.8, 0.4) and (20, 0.1): slope −0.015625 and intercept 0.4125, so a
		// distance of 5 gives a scale of about 0.33.
		aScale = (bBasScale - aBasScale) / (bHaut - aHaut);
		bScale = aBasScale - aScale * aHaut;
		
		float aHaut2 = 0.8f;
        float bHaut2 = 10f;
        float aBasAlpha = 0.68f;
        float bBasAlpha = 0.1f;
		
		// Line through (0.8, 0.68) and (10, 0.1); alpha reaches the 0.1 floor applied in Update at
		// a distance of 10.
		aAlpha = (bBasAlpha - aBasAlpha) / (bHaut2 - aHaut2);
		bAlpha = aBasAlpha - aAlpha * aHaut2;
		
		
		
		material = ombrePlane.renderer.material;
		
	}

    private bool isHorizontale(Vector3 normal)
    {
        if (normal.y > 0.5f && Mathf.Abs(normal.x) < 0.5f && Mathf.Abs(normal.z) < 0.5f)
            return true;
        else
            return false;
    }

    void Update()
    {

        RaycastHit hit;
        // The ray starts one unit above the object and is 20 long, so distance includes that unit;
        // over water, 1 or less hides the plane.
        if (Physics.Raycast(thisTransform.position + Vector3.up, -Vector3.up, out hit, 20, layerMaskGround))
        {
			distance = hit.distance;
			
			if (hit.transform.gameObject.layer == 4) // Watter
			{
				isWatter = true;
				if (distance > 1f)
                    ombrePlane.renderer.enabled = true;
				else
                    ombrePlane.renderer.enabled = false;
				
				watterEffect.particleEmitter.emit = true;
			}
			else
			{
				isWatter = false;
				ombrePlane.renderer.enabled = true;
				watterEffect.particleEmitter.emit = false;
			}
        }
        else
        {
            distance = 20;
            ombrePlane.renderer.enabled = false;
			watterEffect.particleEmitter.emit = false;
		}
		
		if (!isWatter)
		{
			newPosition = thisTransform.position + Vector3.up;
			// Sets the plane 0.12 above the hit point.
			newPosition.y -= distance - 0.12f;
			ombrePlane.position = newPosition;
			
			ombrePlane.transform.up = Utils.SmoothVector(ombrePlane.transform.up, hit.normal, 6f);
			ombrePlane.Rotate(0, thisTransform.localEulerAngles.y, 0, Space.Self);
	
			
			// Scale and alpha are clamped at 0.1.
			float nscale = distance * aScale + bScale;
			float nalpha = distance * aAlpha + bAlpha;
			if (nscale < 0.1f) nscale = 0.1f;
			if (nalpha < 0.1f) nalpha = 0.1f;
			ombrePlane.localScale = new Vector3(nscale, nscale, nscale);
			Color cc = material.color; cc.a = nalpha; material.color = cc;
		}
		else
		{
			 newPosition = thisTransform.position + Vector3.up + thisTransform.forward * 1f;
			newPosition.y -= distance - 0.1f;
			watterEffect.position = newPosition;
			ombrePlane.position =  newPosition;
			ombrePlane.transform.up = hit.normal;
			ombrePlane.Rotate(0, thisTransform.localEulerAngles.y, 0, Space.Self);
			
			Color cc = material.color; 
			cc.a = 0.14f;
			material.color = cc;
			
			float toEmit = 0f;
			
			if (!Config.VERY_LOW_FPS)
				toEmit = Mathf.Lerp(15f, 20f, 1f);
			
			watterEffect.particleEmitter.maxEmission = toEmit;
			watterEffect.particleEmitter.minEmission = toEmit;
		}
		
		if (Config.Step == 6) // Game over hide watter effect
			watterEffect.particleEmitter.emit = false;
	}
}
