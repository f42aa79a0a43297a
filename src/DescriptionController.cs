/*
 * Counts how many of twenty scene objects, five each of tanks, people, jeeps and helicopters, have
 * been destroyed, and shows each category's total on its own TextMesh. Start arms one flag per
 * slot. Every frame, Update writes the current totals and then checks each slot: once the object
 * reads as null, its flag is cleared so the slot adds to its category exactly once.
 */
using UnityEngine.UI;
using UnityEngine;

public class DescriptionController : MonoBehaviour
{
/// <summary>
/// Destroyed total for the five tank slots; it only rises, by one per slot, so it tops out at 5.
/// </summary>
public	int tankcount ;
public TextMesh tankskilled;
/// <summary>
/// True while the matching slot has not yet been counted; each chk field pairs with the GameObject
/// of the same suffix.
/// </summary>
public bool tankchk;
public bool tankchk1;
public bool tankchk2;
public bool tankchk3;
public bool tankchk4;
public GameObject tank;
public GameObject tank1;
public GameObject tank2;
public GameObject tank3;
public GameObject tank4;

public	int personcount ;
public TextMesh personkilled;
public bool personchk;
public bool personchk1;
public bool personchk2;
public bool personchk3;
public bool personchk4;
public GameObject person;
public GameObject person1;
public GameObject person2;
public GameObject person3;
public GameObject person4;

public	int jeepscount ;
public TextMesh jeepskilled;
public bool jeepschk;
public bool jeepschk1;
public bool jeepschk2;
public bool jeepschk3;
public bool jeepschk4;
public GameObject jeep;
public GameObject jeep1;
public GameObject jeep2;
public GameObject jeep3;
public GameObject jeep4;

public	 int helicoptercount;
public TextMesh helicopterkilled;
public bool helicopterchk;
public bool helicopterchk1;
public bool helicopterchk2;
public bool helicopterchk3;
public bool helicopterchk4;
public GameObject helicopter;
public GameObject helicopter1;
public GameObject helicopter2;
public GameObject helicopter3;
public GameObject helicopter4;
	
	/// <summary>
	/// Resets every total to zero and arms all twenty flags, so each slot can be counted once from
	/// this point on.
	/// </summary>
	void Start () {
		tankcount=0;
		tankchk = true;
		tankchk1= true;
		tankchk2= true;
		tankchk3= true;
		tankchk4= true;

		jeepscount=0;
		jeepschk = true;
		jeepschk1= true;
		jeepschk2= true;
		jeepschk3= true;
		jeepschk4= true;

		personcount=0;
		personchk = true;
		personchk1= true;
		personchk2= true;
		personchk3= true;
		personchk4= true;

		helicoptercount=0;
		helicopterchk = true;
		helicopterchk1= true;
		helicopterchk2= true;
		helicopterchk3= true;
		helicopterchk4= true;
	}

	void Update () {
		// Totals are written before this frame's checks, so a kill detected below appears on
		// screen one frame later.
		tankskilled.text= tankcount.ToString();
		personkilled.text= personcount.ToString();
		jeepskilled.text= jeepscount.ToString();
		helicopterkilled.text= helicoptercount.ToString();


		// A destroyed Unity object compares equal to null, so this fires on the first frame after
		// destruction. A slot left unassigned also reads as null and counts at the first Update.
		// Clearing the flag stops the slot from counting again, e.g. two tanks gone gives
		// tankcount 2 however many frames pass.
		if(tank==null && tankchk==true)
			{tankcount=tankcount+1;tankchk=false;}

		if(tank1==null && tankchk1==true)
		{tankcount=tankcount+1;tankchk1=false;}
		if(tank2==null && tankchk2==true)
		{tankcount=tankcount+1;tankchk2=false;}
		if(tank3==null && tankchk3==true)
		{tankcount=tankcount+1;tankchk3=false;}
		if(tank4==null && tankchk4==true)
		{tankcount=tankcount+1;tankchk4=false;}

		if(person==null && personchk==true)
		{personcount=personcount+1;personchk=false;}

		if(person1==null && personchk1==true)
		{personcount=personcount+1;personchk1=false;}
		if(person2==null && personchk2==true)
		{personcount=personcount+1;personchk2=false;}
		if(person3==null && personchk3==true)
		{personcount=personcount+1;personchk3=false;}
		if(person4==null && personchk4==true)
		{personcount=personcount+1;personchk4=false;}

		if(jeep==null && jeepschk==true)
		{jeepscount=jeepscount+1;jeepschk=false;}
		if(jeep1==null && jeepschk1==true)
		{jeepscount=jeepscount+1;jeepschk1=false;}
		if(jeep2==null && jeepschk2==true)
		{jeepscount=jeepscount+1;jeepschk2=false;}
		if(jeep3==null && jeepschk3==true)
		{jeepscount=jeepscount+1;jeepschk3=false;}
		if(jeep4==null && jeepschk4==true)
		{jeepscount=jeepscount+1;jeepschk4=false;}
		
		if(helicopter==null && helicopterchk==true)
		{helicoptercount=helicoptercount+1;helicopterchk=false;}
		
		if(helicopter1==null && helicopterchk1==true)
		{helicoptercount=helicoptercount+1;helicopterchk1=false;}
		if(helicopter2==null && helicopterchk2==true)
		{helicoptercount=helicoptercount+1;helicopterchk2=false;}
		if(helicopter3==null && helicopterchk3==true)
		{helicoptercount=helicoptercount+1;helicopterchk3=false;}
		if(helicopter4==null && helicopterchk4==true)
		{helicoptercount=helicoptercount+1;helicopterchk4=false;}

	}
}
