/*
 * Paces the AI opponents in a lap race. Allocate hands out pooled AIs and spreads them over three
 * groups. When the countdown starts, allocated AIs are enabled and Step then repeats every 0.1 s.
 * Each Step turns the player's average speed into a ratio, and every group then advances a target
 * distance and sets its members' target speed, scaled down lap by lap. Update keeps racers sorted
 * by distance each frame, and FindCarsAhead and LowerBound depend on that order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Racer;
using Melrera.Path;


[AddComponentMenu("Racer/AI/Director")]
public class Director : MonoBehaviour 
{	
	public static string[] Names = {"Zarvo", "Kelmi", "Drusa", "Vantor", "Pellin", "Tobrek", "Imsa", 
		"Harlo", "Mivette", "Orsk", "Belan", "Tessaly", "Corvin",
		"Nadrik", "Ulma", "Fenwor", "Jastra", "Rovel"};
	
	
	/// <summary>
	/// Set by the first Director to be enabled and cleared only by that same one; Group.Step reads
	/// it, so it must be set before Step runs.
	/// </summary>
	static Director instance = null;
	public static Director Instance
	{
		get { return instance; }
	}

	public IntelligentAI[] aiPool;
	public Countdown countdown;
	public CarV3 player;
	public RaceTimer timer;


	
	// The average speed of the cars is scaled per lap, from (1 + speedScaleMaxDeviation)
	// on the first lap down to (1 - speedScaleMaxDeviation) on the last lap.
	public float maximumAverageSpeedMPH = 170;
	public float speedScaleMaxDeviation = 0.25f;


	/// <summary>
	/// Count of pool entries handed out so far; Allocate reads aiPool at this index, so it must
	/// stay below aiPool.Length.
	/// </summary>
	int aiUsed = 0;
	
	Mathfx.Range playerRubberBandingRange = new Mathfx.Range(0, 170);
	/// <summary>
	/// Cached track entries for every car, re-sorted ascending by normalisedDistanceAlong in each
	/// Update.
	/// </summary>
	List<Racer.TrackCache> racers = new List<Racer.TrackCache>();
	
	Group[] groups = new Group[3];
	
	
	public void OnEnable()
	{
		countdown.OnRaceStart += HandleCountdownOnRaceStart;
		if(instance == null)
			instance = this;
	}
	
	public void Awake ()
	{
		for(int i = 0; i < groups.Length; i++)
		{	
			groups[i] = new Group();
			groups[i].id = i;		
		}
	}
	
	public void OnDisable()
	{
		countdown.OnRaceStart -= HandleCountdownOnRaceStart;
		if(instance == this)
			instance = null;
	}
	
	public void Register(IntelligentAI ai)
	{
		if(!activeAI.Contains(ai))
			activeAI.Add(ai);
	}
	
	public void Unregister(IntelligentAI ai)
	{
		if(activeAI.Contains(ai))
			activeAI.Remove(ai);
	}
	
	/// <summary>
	/// Groups take members in index order up to an even share. With totalAI 7 the caps are 3, 2 and
	/// 2, so the first three calls fill group 0. Once every group is at its cap, the AI is returned
	/// without joining a group.
	/// </summary>
	public IntelligentAI Allocate( int totalAI )
	{
		IntelligentAI ai = aiPool[aiUsed];
		int rem = totalAI % groups.Length;
		int[] max = new int[groups.Length];
		for(int i = 0; i < groups.Length; i++)
		{
			max[i] = totalAI / groups.Length;
			if(rem > 0)
			{
				max[i]++;
				rem--;
			}
			if(groups[i].members.Count < max[i])
			{
				Debug.Log("Adding to group " + i + " (New total = " + (groups[i].members.Count + 1) + ")");
				groups[i].Add(ai);
				break;
			}
		}
		aiUsed++;
		return ai;
	}
	
	public IEnumerable<IntelligentAI> RegisteredAI{
		get{ return activeAI; }
	}
	
		

	/// <summary>
	/// Relies on racers being sorted ascending by distance. The window starts 25 units behind
	/// thisCar, which must be in racers. A window past the path length wraps to the start of the
	/// list; a window that starts before the start line also takes in the end of the list.
	/// </summary>
	public void FindCarsAhead(CarV3 thisCar, float distance, ref List<Racer.TrackCache> list)
	{
		TrackData td = TrackData.Instance;
		list.Clear();
		int thisIndex = racers.FindIndex(cache => cache.car == thisCar);
		float minDistance = racers[thisIndex].cache.normalisedDistanceAlong - 25.0f;
		// Starts one place back, or at this car when it is first.
		thisIndex = (thisIndex > 0) ? thisIndex-1 : 0;
		
		float maxDistance = minDistance + distance;
		
		// A window that starts before the line also takes in the racers at the end of the sorted
		// list that lie inside it, just behind this car across the line.
		for(int i = LowerBound(minDistance + td.path.Length); minDistance < 0 && i < racers.Count; i++)
			list.Add(racers[i]);

		// Example: a car at 950 with distance 100 gives the window 925..1025. Racers up to the end
		// are scanned, then the window shifts to -75..25 and racers are scanned from the start of
		// the list.
		if(maxDistance > td.path.Length)
		{
			for(int i = thisIndex; i < racers.Count; i++)
			{
				if(racers[i].cache.normalisedDistanceAlong >= minDistance &&
						racers[i].cache.normalisedDistanceAlong <= maxDistance)
					list.Add(racers[i]);
			}
			
			maxDistance -= td.path.Length;
			minDistance -= td.path.Length;
			thisIndex = 0;
			Racer.TrackCache item = racers[thisIndex];
			// Because item is read after the index advances, the scan stops at the first racer
			// past maxDistance, which the sort makes safe.
			while(thisIndex < racers.Count && item.cache.normalisedDistanceAlong <= maxDistance)
			{
				if(racers[thisIndex].cache.normalisedDistanceAlong >= minDistance &&
						racers[thisIndex].cache.normalisedDistanceAlong <= maxDistance)
					list.Add(racers[thisIndex]);
				thisIndex++;
				if(thisIndex < racers.Count)
					item = racers[thisIndex];
			}
		}
		else
		{
			Racer.TrackCache item = racers[thisIndex];
			while(thisIndex < racers.Count && item.cache.normalisedDistanceAlong <= maxDistance)
			{
				item = racers[thisIndex];
				if(racers[thisIndex].cache.normalisedDistanceAlong >= minDistance &&
						racers[thisIndex].cache.normalisedDistanceAlong <= maxDistance)
					list.Add(racers[thisIndex]);
				thisIndex++;
			}
		}
	}
	
	public void Step()
	{

		if(player == null || timer.TimeNow <= 0)
			return;
			
		Racer.TrackCache playerCache = TrackData.Instance[player];
		// Average speed so far is the total distance divided by elapsed race time; Mathfx.Linstep
		// then maps it over the 0..170 range to give speedRatio.
		float playerSpeed = playerCache.totalDistance / timer.TimeNow;
		float speedRatio = Mathfx.Linstep(playerSpeed, playerRubberBandingRange.min, playerRubberBandingRange.max);
		
		foreach(Group g in groups)
			g.Step(speedRatio, timer.TimeNow);
	}


	[System.Serializable]
	private class Group
	{
		
		public int id;
		private float latestTime;
		public List<IntelligentAI> members = new List<IntelligentAI>();
		public Mathfx.Range speedRange = new Mathfx.Range(0,180);
		public float targetDistanceAlong;
		public float raceLength;
		private int lastCompletedLap = 0;
		private float lapStartTime;

		public void Add(IntelligentAI ai)
		{
			members.Add(ai);
		}
		
		public float MaxDistance
		{
			get{
				// The factor widens the window for group id 3. With id 1, four members and a
				// target of 1000, the result is 1008, clamped between the target and
				// speedRange.max times the latest time.
				float factor = (id == 3) ? 2.0f : 1.0f;
				return (id > 0) ? 
					Mathf.Clamp(targetDistanceAlong + targetDistanceAlong*0.002f*factor*members.Count, targetDistanceAlong, speedRange.max*latestTime)
					: targetDistanceAlong;
			}
		}
		public float MinDistance
		{
			get{
				// With id 0, four members and a target of 1000, the result is 1000 - 16 = 984,
				// clamped between speedRange.min times the latest time and the target.
				float factor = (id == 0) ? 2.0f : 1.0f;
				return (id < 3) ? 
					Mathf.Clamp(targetDistanceAlong - targetDistanceAlong*0.002f*factor*members.Count, speedRange.min*latestTime, targetDistanceAlong)
					: targetDistanceAlong;
			}
		}
		
		public void Step(float speedRatio, float currentTime)
		{
			latestTime = currentTime;
			// Laps are counted from the target distance and not from any car, so all members of a
			// group share one lap-based speed scale.
			int lapsComplete = Mathf.FloorToInt(targetDistanceAlong / TrackData.Instance.path.Length);
			float speedScale = Director.Instance.SpeedBalanceScale(lapsComplete);
			
			// Check for lap completion and adjust speed control accordingly
			if(lapsComplete > lastCompletedLap)
			{
				// Restarting the lap clock means the target distance is rebuilt as the whole laps
				// done plus speed times the time spent on this lap.
				lapStartTime = latestTime;
				lastCompletedLap = lapsComplete;
			}
			
			
			float speed = Mathfx.Lerp(speedRange.min * speedScale, speedRange.max * speedScale, speedRatio);
			targetDistanceAlong = (speed * (latestTime-lapStartTime)) + (lastCompletedLap * TrackData.Instance.path.Length);
			
			for(int i = 0;i < members.Count; i++)
			{
				IntelligentAI ai = members[i];
				
				// 2.23693629 converts metres per second to miles per hour. At speed 125 the target
				// is about 454 mph.
				ai.targetSpeedMPH = speed * 2.23693629f * 1.625f;
			}
		}
	}

	/// <summary>
	/// Registered AIs; Register and Unregister check Contains first, so each AI appears once at
	/// most.
	/// </summary>
	List<IntelligentAI> activeAI = new List<IntelligentAI>();



	/// <summary>
	/// With 3 laps and deviation 0.25 the scale is 1.25, 1.0, 0.75 for laps 0, 1, 2; a single lap
	/// keeps the first lap's 1.25.
	/// </summary>
	public float SpeedBalanceScale(int lap)
	{
		// Laps past the end keep the last lap's scale: lap 5 of 3 gives 0.75.
		lap = Mathf.Clamp(lap, 0, TrackData.Instance.laps-1);
		// A single lap gives a step of 0, which avoids dividing by zero.
		float per = (TrackData.Instance.laps > 1) ? (2.0f * speedScaleMaxDeviation) / (TrackData.Instance.laps-1) : 0;
		return 1.0f + speedScaleMaxDeviation - (lap * per);
	}

	public void Update ()
	{
		TrackData td = TrackData.Instance;

		if(td == null)
			return;
		
		// Update the sorted list of racers
		if(td.Racers != racers.Count)
		{
			racers.Clear();
			racers.Capacity = td.Racers;
			foreach(CarV3 c in td.Cars)
				racers.Add( td[c] );
		}
		
		racers.Sort((a,b) => a.cache.normalisedDistanceAlong.CompareTo(b.cache.normalisedDistanceAlong));

	}
	
	
	void HandleCountdownOnRaceStart ()
	{
		TrackData data = TrackData.Instance;
		// slowestSpeed is 5% above the pace that meets the target time per lap; 0.44704 converts
		// maximumAverageSpeedMPH to metres per second. midSpeed is only logged.
		float slowestSpeed = data.path.Length / data.targetTimePerLap * 1.05f;
		float fastestSpeed = maximumAverageSpeedMPH * 0.44704f;
		float midSpeed = Mathf.Lerp(slowestSpeed, fastestSpeed, 0.5f);
		
		// With min equal to max, speedRatio has no effect and group speed varies only with the lap
		// scale.
		groups[0].speedRange = new Mathfx.Range(100, 100);
		groups[1].speedRange = new Mathfx.Range(100, 100);
		groups[2].speedRange = new Mathfx.Range(100, 100);
		
		foreach(Group g in groups)
			g.raceLength = data.path.Length * data.laps;
		
		// Only the allocated AIs are enabled, each starting at the fastest speed converted back to
		// mph.
		for( int i = 0; i < aiUsed; i++)
		{
			aiPool[i].targetSpeedMPH = fastestSpeed * 2.2369363f;
			aiPool[i].car.Acceleration = 1.0f;
			aiPool[i].enabled = true;
		}

		// Step first runs 3 seconds after the race starts.
		InvokeRepeating("Step", 3.0f, 0.1f);


		string str = "Director Setup: ";
		str += "\nMinimum Speed: " + slowestSpeed*2.2369363f;
		str += "\nMid Speed: " + midSpeed*2.2369363f;
		str += "\nMaximum Speed: " + fastestSpeed*2.2369363f;

		Debug.Log(str);

		
	}
	
	public void OnDrawGizmos()
	{
		if(TrackData.Instance == null)
			return;
		
		Color[] colors = new Color[]{Color.red, Color.blue, Color.green};
		// A single cache is shared by all six path lookups. The three colors match the three
		// groups.
		DistanceAlongCache cache = new DistanceAlongCache();
		for(int i = 0; i < groups.Length; i++)
		{
			Gizmos.color = colors[i];
			Vector3 min = TrackData.Instance.path.PositionAtDistanceAlong(groups[i].MinDistance, ref cache);
			Vector3 max = TrackData.Instance.path.PositionAtDistanceAlong(groups[i].MaxDistance, ref cache);
			Gizmos.DrawWireSphere(min, 2.0f);
			Gizmos.DrawWireSphere(max, 2.0f);
			Gizmos.DrawLine(min, max);
		}
	}

	/// <summary>
	/// Binary search for the first racer whose distance is at least d, or racers.Count if none is.
	/// Distances 10, 400, 990 with d 985 give 2.
	/// </summary>
	int LowerBound(float d)
	{
		int lo = 0;
		int hi = racers.Count;
		while(hi > lo)
		{
			int mid = lo + ( (hi - lo) / 2);
			if(racers[mid].cache.normalisedDistanceAlong >= d)
				hi = mid;
			else
				lo = mid+1;
		}
		return hi;
	}
}
