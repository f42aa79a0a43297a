using UnityEngine;

[RequireComponent (typeof(WeaponController))]
public class AILook : MonoBehaviour {

	private int indexWeapon;

	public string[] TargetTag = new string[] {"Enemy"};

	private GameObject target;

	private WeaponController weapon;

	private float timeAIattack;
	// Use this for initialization
	void Start () {
		weapon = GetComponent<WeaponController>();
	}
	
	// Update is called once per frame
	void Update () {

		if (target)
		{

			//look towards target
			Quaternion _targetRotation = Quaternion.LookRotation(
				target.transform.position - transform.position
				);
			// At 60 fps, deltaTime*3 closes about 5% of the remaining turn each frame.
			transform.rotation = Quaternion.Lerp (transform.rotation, _targetRotation, Time.deltaTime *3);

			//Fire weapon wen lookin towards target
			Vector3 _targetDir = (target.transform.position - transform.position).normalized;

			// Both vectors are unit length, so above 0.9 means within roughly 26 degrees.
			float _angleTarget = Vector3.Dot (_targetDir,
				transform.forward); 
				
			if (_angleTarget > 0.9f && weapon)
			{
				weapon.LaunchWeapon(indexWeapon);

			}
			//Security : forget target if no attck for a while (3 secs)
			if (Time.time >  timeAIattack + (3.0f)) 
				target = null;
		}
		else
		{
			//Find Target
			for (int _i =0; _i < TargetTag.Length; _i++)
			{
				if(GameObject.FindGameObjectsWithTag (TargetTag[_i]).Length > 0)
				{
					GameObject[] _gos = GameObject.FindGameObjectsWithTag (TargetTag[_i]);
					// Reset per tag; a later tag's nearest object overrides earlier picks.
					float _minDist = int.MaxValue;

					for (int _j =0 ;_j<_gos.Length; _j++)
					{
						float _dist = Vector3.Distance (_gos[_j].transform.position , transform.position);
						if (_minDist > _dist)
						{
							_minDist = _dist;
							target = _gos[_j];

							// Set only when a target is chosen; the three-second drop counts from
							// here.
							timeAIattack = Time.time;
						}
					}
				}
			}
		}
	}
}
