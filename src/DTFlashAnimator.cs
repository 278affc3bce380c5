/*
 * Drives a hierarchy of child parts from keyframed animation data on a 30-frames-per-second clock.
 * Parts are gathered under the "Parts" child and indexed by name. Animations are registered by
 * name with AddAnimation and loaded into one reusable DTFlashAnimation when played. Each Update
 * advances time and steps every track's current and next keyframe, dispatching keyframe events as
 * it goes. UpdateParts then interpolates position, rotation, scale and alpha onto the parts the
 * tracks name, and deactivates the rest. m_bAnimChanged lets a listener that starts or stops an
 * animation mid-update halt the remaining work for that frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTFlashAnimator : DTMonoBehaviour {
	
	/// <summary>
	/// Multiplier applied after keyframe positions are divided by 1000; with 1.0, a key x of 500
	/// lands at local x 0.5.
	/// </summary>
	public float m_fFlashToUnityScale = 1.0f;
	/// <summary>
	/// Scales elapsed time before it is turned into frames, so 2.0 plays twice as fast.
	/// </summary>
	public float m_fAnimationSpeed = 1.0f;
	public string m_szDefaultAnim;
	public bool m_bLoopAnim = true;
	/// <summary>
	/// When true, re-enabling the object restarts the default animation from frame zero.
	/// </summary>
	public bool m_bResetAnimOnActivate = false;
	
	/// <summary>
	/// Chooses how track order becomes draw order. Managed PackedSprites get draw layers; otherwise
	/// each part's local z is pushed back by m_fNonManagedSpread per track index.
	/// </summary>
	public bool m_bIsManaged = true;
	public float m_fNonManagedSpread = 5.0f;
	
	Transform m_Parts;
	UnityScript.Lang.Array m_AllParts;

    /// <summary>
    /// Maps unique part names to their DTFlashAnimationPart; duplicates carry "_N" suffixes.
    /// m_AllNamedParts and m_AllParts list the same parts in matching order, index for index.
    /// </summary>
    System.Collections.Hashtable m_NamedParts;
    UnityScript.Lang.Array m_AllNamedParts;
    /// <summary>
    /// Rebuilt on every UpdateParts with the parts some track claimed this frame; any part missing
    /// from it is deactivated.
    /// </summary>
    System.Collections.Hashtable m_ActiveParts;

    /// <summary>
    /// Maps each name to its track-data array and is filled by AddAnimation; PlayAnim loads an
    /// entry into m_CurrentAnim.
    /// </summary>
    System.Collections.Hashtable m_Anims = new System.Collections.Hashtable();
    string m_szCurrentAnim;
    DTFlashAnimation m_CurrentAnim;

    [System.NonSerialized]
    public static string Event_AnimEnded = "Event_AnimEnded";
	
	/// <summary>
	/// Scaled seconds since the animation or current loop started; m_fTime holds the same value in
	/// whole frames.
	/// </summary>
	float 	m_fCummulativeTime;
    float   m_fTime;
    /// <summary>
    /// Cleared at the start of each Update and set by PlayAnimFromData or StopAnim. Code that
    /// dispatches events checks it to see whether a listener replaced or stopped the animation, and
    /// bails out if so.
    /// </summary>
    bool    m_bAnimChanged;

    bool m_bPlaying;

    [System.NonSerialized]
    public static string Event_AnimEvent = "Event_AnimEvent";
    /// <summary>
    /// Event objects are created once and refilled for each dispatch instead of being allocated per
    /// event.
    /// </summary>
    DTFlashAnimationEvent m_AnimEvent;
    DTEvent m_AnimEndedEvent;
	
	/// <summary>
	/// "Parts" is looked up before the parts are indexed. An empty animation instance is created so
	/// m_CurrentAnim exists before the first PlayAnim.
	/// </summary>
	public override void Awake () {
        m_Parts = transform.Find("Parts");
        InitAnimatedParts();
        m_CurrentAnim = (DTFlashAnimation)ScriptableObject.CreateInstance(typeof(DTFlashAnimation));
	}
	
	/// <summary>
	/// Creates the collections that AddParts, PlayAnim and UpdateParts use, so it must run before
	/// them; Awake calls it.
	/// </summary>
	public virtual void InitAnimatedParts () {
        m_NamedParts = new System.Collections.Hashtable();
        m_AllNamedParts = new UnityScript.Lang.Array();
        m_AllParts = new UnityScript.Lang.Array();
        AddParts(m_Parts);

        m_ActiveParts = new System.Collections.Hashtable();
        m_AnimEvent = new DTFlashAnimationEvent();
        m_AnimEndedEvent = new DTEvent();
        m_AnimEndedEvent .Init(Event_AnimEnded);		
	}
	
	/// <summary>
	/// Registers each direct child of parts under a unique name. A repeated name gets a suffix
	/// starting at 2: the second "arm" becomes "arm_2" and the third "arm_3". UpdateParts probes
	/// the same sequence when several tracks name one object.
	/// </summary>
	public virtual void AddParts(Transform parts) {
		foreach (Transform child in parts) {
			string szBaseName = child.gameObject.name;
			string szPartName = szBaseName;

			for (int j = 1; m_NamedParts.ContainsKey(szPartName); szPartName = szBaseName + "_" + j) { 
				++j;
			}
			
			m_NamedParts[szPartName] = child.gameObject.GetComponent(typeof(DTFlashAnimationPart)) as DTFlashAnimationPart;
            m_AllNamedParts.Add(szPartName);
            m_AllParts.Add(child);
		}
		
		// Every registered part, including children of a transform other than m_Parts, ends up
		// directly under m_Parts.
		for (int i = 0; i < m_AllParts.Count; ++i)
		{
			Transform t = m_AllParts[i] as Transform;
			if (t.parent != m_Parts) {
                // If this is not a direct child, reparent it
                t.parent = m_Parts;					
			}
		}
	}

	/// <summary>
	/// Removes each given transform from all three part indexes by its shared position. With
	/// bDestroy set, its materials go through TryDestroyMaterialRecursively before its GameObject
	/// is destroyed.
	/// </summary>
	public virtual void RemoveParts(UnityScript.Lang.Array parts, bool bDestroy)
    {
        for (int i = 0; i < parts.Count; ++i)
        {
            Transform t = parts[i] as Transform;

            // The same j is removed from both arrays, which keeps them aligned; break stops at the
            // first match, so each transform is removed once.
            for (int j = 0; j < m_AllNamedParts.Count; ++j)
            {
                Transform other = m_AllParts[j] as Transform;

                if (other == t)
                {
                    m_AllParts.RemoveAt(j);
                    string szPartName = m_AllNamedParts[j] as string;
                    m_AllNamedParts.RemoveAt(j);

                    m_NamedParts.Remove(szPartName);

                    if (bDestroy)
                    {
                        TryDestroyMaterialRecursively(t);
                        Object.Destroy(t.gameObject);
                    }
                    break;
                }
            }
        }
		
	}

	public override void OnEnable()
    {
        if (m_bResetAnimOnActivate)
        {
            StartDefaultAnim();			
        }
	}

    /// <summary>
    /// The default animation must be registered with AddAnimation before Start runs, or nothing
    /// plays.
    /// </summary>
    public override void Start()
    {
        StartDefaultAnim();
    }
	
	public virtual void StartDefaultAnim() {
        // An empty or unregistered default name is ignored silently.
        if (m_szDefaultAnim != "" && m_Anims.ContainsKey(m_szDefaultAnim))
        {
            PlayAnim(m_szDefaultAnim);            
        }		
	}
	
	public virtual void AddAnimation (string szAnimName, UnityScript.Lang.Array trackDatas) {
		// Hashtable.Add throws on a name already present, so each animation name can be added only
		// once.
		m_Anims.Add(szAnimName, trackDatas);
	}
	
	public virtual string GetCurrentAnim () {
        return m_szCurrentAnim;
	}
	
	/// <summary>
	/// Calls made on an inactive GameObject, and unknown names, are ignored, and the current
	/// animation keeps running.
	/// </summary>
	public virtual void PlayAnim (string szName) {
        if (!gameObject.active)
        {
            return;
        }
		if (m_Anims.ContainsKey(szName)) {
            UnityScript.Lang.Array trackDatas = m_Anims[szName] as UnityScript.Lang.Array;
			PlayAnimFromData(szName, trackDatas);
		}
	}

    /// <summary>
    /// Restarts from frame 0: tracks are reset, events on time-0 keys fire, and parts are posed at
    /// once so the first frame shows before the next Update. m_bAnimChanged is set afterwards so an
    /// Update already in progress stops advancing or posing the previous state.
    /// </summary>
    public virtual void PlayAnimFromData(string szName, UnityScript.Lang.Array animData)
    {
        if (!gameObject.active)
        {
            return;
        }
        m_szCurrentAnim = szName;
        m_CurrentAnim.LoadData(animData);		
		
		m_fCummulativeTime = 0;
        m_fTime = 0;

        ResetAnim();
        TriggerInitialEvents();
        UpdateParts();

        m_bAnimChanged = true;
        m_bPlaying = true;
    }
	
	/// <summary>
	/// Freezes the current pose. Update stops advancing while m_bPlaying is false, and
	/// m_bAnimChanged ends the rest of any Update in progress.
	/// </summary>
	public virtual void StopAnim () {
        m_bPlaying = false;
        m_bAnimChanged = true;
	}
	
	/// <summary>
	/// Puts each track before its first keyframe. Only a track whose first key sits at time 0
	/// starts with a current frame; the others stay at index -1 until UpdateAnimationForward
	/// reaches their first key time.
	/// </summary>
	public virtual void ResetAnim () {
        DTFlashAnimationKeyFrame keyframe = null;
        foreach (DTFlashAnimationTrack track in m_CurrentAnim.m_Tracks)
        {
            track.m_iCurrentFrame = -1;
            track.m_CurrentFrame = null;
            track.m_NextFrame = null;

            if (track.m_KeyFrames.Count > 0)
            {
                keyframe = track.m_KeyFrames[0] as DTFlashAnimationKeyFrame;
                if (keyframe.m_fTime == 0)
                {
                    track.m_iCurrentFrame = 0;
                    track.m_CurrentFrame = keyframe;
                }

                if (track.m_iCurrentFrame != -1 && track.m_iCurrentFrame < track.m_KeyFrames.Count - 1)
                {
                    track.m_NextFrame = track.m_KeyFrames[track.m_iCurrentFrame + 1] as DTFlashAnimationKeyFrame;
                }
            }
        }
	}
	
	/// <summary>
	/// Fires the events on keys made current by ResetAnim, which are the time-0 keys.
	/// UpdateAnimationForward fires a key's events only when it enters that key, so it would skip
	/// these. Unlike UpdateAnimationForward, this loop does not stop if a listener changes the
	/// animation.
	/// </summary>
	public virtual void TriggerInitialEvents () {
		int trackCount = m_CurrentAnim.m_Tracks.Count;
        for (int i = 0; i < trackCount; ++i) {
            DTFlashAnimationTrack track = (DTFlashAnimationTrack)m_CurrentAnim.m_Tracks[i];

            if (track.m_CurrentFrame)
            {
                if (track.m_CurrentFrame.m_Events != null && track.m_CurrentFrame.m_Events.Count > 0)
                {
                    for (int j = 0; j < track.m_CurrentFrame.m_Events.Count; ++j)
                    {
                        DispatchAnimEvent(track.m_CurrentFrame.m_Events[j] as string);
                    }
                }
            }
        }
	}
	
	/// <summary>
	/// Advances only while playing. Resetting m_bAnimChanged here means only changes made during
	/// this Update are seen.
	/// </summary>
	public override void Update () {
        m_bAnimChanged = false;
        if (m_CurrentAnim && m_bPlaying)
        {
            m_fCummulativeTime += Time.deltaTime * m_fAnimationSpeed;				
            // Time becomes a frame number at 30 frames per second, rounded up: 0.05 s gives 1.5,
            // so frame 2.
            m_fTime = Mathf.Ceil(m_fCummulativeTime / 0.033333334f);

            UpdateAnimationForward();

            // On reaching the duration, the ended event fires first. If a listener starts another
            // animation, looping and posing are skipped.
            if (m_fTime >= m_CurrentAnim.m_fDuration) {
                DispatchEvent(m_AnimEndedEvent);
                if (!m_bAnimChanged && m_bLoopAnim) {
                    // Subtracting exactly one duration carries the overshoot into the next cycle:
                    // with a 20-frame duration, cumulative 0.7 s (frame 21) becomes about 0.0333
                    // s, which is frame 1.
                    m_fCummulativeTime -= m_CurrentAnim.m_fDuration * 0.033333334f;
                    m_fTime -= m_CurrentAnim.m_fDuration;
                    ResetAnim();
                    TriggerInitialEvents();
                    UpdateAnimationForward();
                }
                else if (!m_bAnimChanged) {
                    m_bPlaying = false;
                }
            }

            // Skipped when the animation was replaced, because PlayAnimFromData has already posed
            // the new one.
            if (!m_bAnimChanged) {
                UpdateParts();
            }
        }		
	}
	
	/// <summary>
	/// Each track enters its first keyframe once time reaches it, then steps through every later
	/// key whose time has passed. A large time step therefore still fires each skipped key's events
	/// in order. It returns at once if a handler changes the animation, leaving the remaining
	/// tracks untouched this frame.
	/// </summary>
	public virtual void UpdateAnimationForward () {		
        int j;

        string szEvent = null;

		int trackCount = m_CurrentAnim.m_Tracks.Count;
		for (int i = 0; i < trackCount; ++i) {
            DTFlashAnimationTrack track = (DTFlashAnimationTrack)m_CurrentAnim.m_Tracks[i];

            if (!track.m_CurrentFrame)
            {
                DTFlashAnimationKeyFrame firstKeyframe = track.m_KeyFrames[0] as DTFlashAnimationKeyFrame;
                if (m_fTime >= firstKeyframe.m_fTime)
                {
                    track.m_iCurrentFrame = 0;
                    track.m_CurrentFrame = firstKeyframe;

                    if (track.m_CurrentFrame.m_Events != null && track.m_CurrentFrame.m_Events.Count > 0)
                    {
                        for (j = 0; j < track.m_CurrentFrame.m_Events.Count; ++j)
                        {
                            szEvent = track.m_CurrentFrame.m_Events[j] as string;
                            DispatchAnimEvent(szEvent);	

                            if (m_bAnimChanged)
                            {
                                return;
                            }
                        }
                    }
                }

                if (track.m_iCurrentFrame != -1 && track.m_iCurrentFrame < track.m_KeyFrames.Count - 1)
                {
                    track.m_NextFrame = track.m_KeyFrames[track.m_iCurrentFrame + 1] as DTFlashAnimationKeyFrame;
                }
            }

            // Also reached right after the first key is entered, so a single call can move a track
            // past several keys.
            while (track.m_NextFrame && m_fTime >= track.m_NextFrame.m_fTime)
            {
                ++track.m_iCurrentFrame;

                track.m_CurrentFrame = (DTFlashAnimationKeyFrame)track.m_KeyFrames[track.m_iCurrentFrame];
                if (track.m_iCurrentFrame < track.m_KeyFrames.Count - 1)
                {
                    track.m_NextFrame = (DTFlashAnimationKeyFrame)track.m_KeyFrames[track.m_iCurrentFrame + 1];
                }
                else
                {
                    track.m_NextFrame = null;
                }

                if (track.m_CurrentFrame.m_Events != null && track.m_CurrentFrame.m_Events.Count > 0)
                {
                    for (j = 0; j < track.m_CurrentFrame.m_Events.Count; ++j)
                    {
                        szEvent = track.m_CurrentFrame.m_Events[j] as string;
                        DispatchAnimEvent(szEvent);

                        if (m_bAnimChanged)
                        {
                            return;
                        }
                    }
                }
            }         
		}
	}
	
	/// <summary>
	/// Poses parts from each track's current keyframe. A track with no current frame or an empty
	/// object name poses nothing, so its part is hidden at the end.
	/// </summary>
	public virtual void UpdateParts () {
		m_ActiveParts.Clear();
		
		int trackCount = m_CurrentAnim.m_Tracks.Count;
		for (int i = 0; i < trackCount; ++i) {
			DTFlashAnimationTrack track = m_CurrentAnim.m_Tracks[i] as DTFlashAnimationTrack;
			
			if (track.m_CurrentFrame && track.m_CurrentFrame.m_szObjectName != "") {
				int iDup = 1;
				
				string szBaseName = track.m_CurrentFrame.m_szObjectName;
				string szPartName = szBaseName;
				DTFlashAnimationPart part = m_NamedParts[szPartName] as DTFlashAnimationPart;
				
				// When several tracks name the same object, each takes the next unclaimed suffix:
				// the first gets "arm", the second "arm_2", and so on. If no part is registered
				// under the probed name, part is null and the track is skipped.
				for (; part != null && m_ActiveParts.ContainsKey(szPartName); szPartName = szBaseName + "_" + iDup, part = m_NamedParts[szPartName] as DTFlashAnimationPart) {
					++iDup;
				}
				
				if (part) {					
					if (!part.m_Transform) {
						continue;
					}
					
					if (!part.gameObject.active) {
						part.gameObject.SetActiveRecursively(true);
					}
					m_ActiveParts[szPartName] = part;

					if (m_bIsManaged) {
						// Earlier tracks draw on higher layers: with 3 tracks, track 0 gets 3000,
						// track 1 gets 2000 and track 2 gets 1000, leaving room for child offsets.
						int drawLayer = (m_CurrentAnim.m_Tracks.Count*1000) - (i*1000);
						PackedSprite packedSprite = part.GetComponent(typeof(PackedSprite)) as PackedSprite;
						if (packedSprite && packedSprite.managed && packedSprite.manager) {
							packedSprite.SetDrawLayer (drawLayer);
						}
						foreach (Transform child in part.m_Transform)
						{
							PackedSprite pk = child.GetComponent(typeof(PackedSprite)) as PackedSprite;
							if (pk && pk.managed && pk.manager)
							{
								// A child's local z shifts its layer: z of -0.05 adds 5, so a
								// part's children keep their relative order within its band.
								pk.SetDrawLayer(Mathf.RoundToInt(drawLayer + Mathf.Round (-child.localPosition.z*100)));
							}
						}
					}
					else {
						// Later tracks sit further back: with spread 5, track 2 is placed at z 10.
						float fDepth = i * m_fNonManagedSpread;
						Vector3 depthPos = part.m_Transform.localPosition;
						depthPos.z = fDepth;
						part.m_Transform.localPosition = depthPos;
					}
					
					Vector2 v2Pos = GetPosition(track);
					float fRot = GetRotation(track);
					Vector2 v2Scale = GetScale(track);
					float fAlpha = GetAlpha(track);
						
					Vector3 posX = part.m_Transform.localPosition;
					// Keyframe units are divided by 1000 and then scaled. x and y are written
					// separately so the z depth set above is kept.
					posX.x = v2Pos.x * (m_fFlashToUnityScale / 1000.0f);
					part.m_Transform.localPosition = posX;
					
					Vector3 posY = part.m_Transform.localPosition;
					posY.y = v2Pos.y *(m_fFlashToUnityScale / 1000.0f);
					part.m_Transform.localPosition = posY;
					
					Quaternion rotation = part.m_Transform.localRotation;			
					// Only z rotation is animated; the x and y angles are replaced with 0.
					rotation.eulerAngles = new Vector3(0.0f,0.0f,fRot);
					part.m_Transform.localRotation = rotation;
					
					Vector3 localScaleX = part.m_Transform.localScale;
					localScaleX.x = v2Scale.x;
					part.m_Transform.localScale = localScaleX;
					
					Vector3 localScaleY = part.m_Transform.localScale;
					localScaleY.y = v2Scale.y;
					part.m_Transform.localScale = localScaleY;
					// Keyframe alpha runs from 0 to 100; SetAlphaRecursively converts it.
					SetAlphaRecursively(part, fAlpha);		
				}
			}
		}
		
		// Set parts to invisible
		int allNamedPartsCount = m_AllNamedParts.Count;
		for (int i = 0; i < allNamedPartsCount; ++i)
		{
			string szPartName = m_AllNamedParts[i] as string;
			
			if (!m_ActiveParts.ContainsKey(szPartName))
			{
				DTFlashAnimationPart part = m_NamedParts[szPartName] as DTFlashAnimationPart;
				// Only parts that are currently active are deactivated, so hidden parts are not
				// touched again each frame.
				if (part && part.gameObject.active) {
					part.gameObject.SetActiveRecursively(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Interpolates linearly between the current and next key by p = (t - tCurrent) / (tNext -
	/// tCurrent). With keys at frames 10 and 20, frame 15 gives p 0.5, halfway. If the next key has
	/// an empty object name, the current value is held instead.
	/// </summary>
	public virtual Vector2 GetPosition (DTFlashAnimationTrack track) {
		
		Vector2 result;
		
		if (!track.m_NextFrame || track.m_NextFrame.m_szObjectName == "")
		{
			result = new Vector2(track.m_CurrentFrame.m_fPosX, track.m_CurrentFrame.m_fPosY);
		}
		else
		{
			float p = (m_fTime - track.m_CurrentFrame.m_fTime) / (track.m_NextFrame.m_fTime - track.m_CurrentFrame.m_fTime);
			result = new Vector2((1.0f-p)*track.m_CurrentFrame.m_fPosX + p*track.m_NextFrame.m_fPosX, (1.0f-p)*track.m_CurrentFrame.m_fPosY + p*track.m_NextFrame.m_fPosY);
		}
		
		return result;
	}
	
	public virtual float GetRotation (DTFlashAnimationTrack track) {
		float result;
		
		if (!track.m_NextFrame || track.m_NextFrame.m_szObjectName == "")
		{
			result = track.m_CurrentFrame.m_fRot;
		}
		else
		{
			float p = (m_fTime - track.m_CurrentFrame.m_fTime) / (track.m_NextFrame.m_fTime - track.m_CurrentFrame.m_fTime);
			// Rotation follows the shortest arc. From 350 to 10 degrees DeltaAngle gives 20, so at
			// p 0.5 the result is 360, not 180.
			result = track.m_CurrentFrame.m_fRot + p*(Mathf.DeltaAngle(track.m_CurrentFrame.m_fRot, track.m_NextFrame.m_fRot));
		}
		
		return result;
	}
	
	public virtual Vector2 GetScale (DTFlashAnimationTrack track) {
		
		Vector2 result;
		
		if (!track.m_NextFrame || track.m_NextFrame.m_szObjectName == "")
		{
			result = new Vector2(track.m_CurrentFrame.m_fScaleX, track.m_CurrentFrame.m_fScaleY);
		}
		else
		{
			float p = (m_fTime - track.m_CurrentFrame.m_fTime) / (track.m_NextFrame.m_fTime - track.m_CurrentFrame.m_fTime);
			result = new Vector2((1.0f-p)*track.m_CurrentFrame.m_fScaleX + p*track.m_NextFrame.m_fScaleX, (1.0f-p)*track.m_CurrentFrame.m_fScaleY + p*track.m_NextFrame.m_fScaleY);
		}
		
		return result;
	}

    /// <summary>
    /// Same interpolation as GetPosition, applied to the 0 to 100 alpha value.
    /// </summary>
    public virtual float GetAlpha(DTFlashAnimationTrack track)
    {
        float result;

        if (!track.m_NextFrame || track.m_NextFrame.m_szObjectName == "")
        {
            result = track.m_CurrentFrame.m_fAlpha;
        }
        else
        {
            float p = (m_fTime - track.m_CurrentFrame.m_fTime) / (track.m_NextFrame.m_fTime - track.m_CurrentFrame.m_fTime);
            result = (1.0f - p) * track.m_CurrentFrame.m_fAlpha + p * track.m_NextFrame.m_fAlpha;
        }

        return result;
    }

    /// <summary>
    /// m_AnimEvent is refilled for each event, so a listener sees only the event currently being
    /// dispatched.
    /// </summary>
    public virtual void DispatchAnimEvent(string szEvent)
    {
        m_AnimEvent.Init(Event_AnimEvent, szEvent);
        DispatchEvent(m_AnimEvent);
    }

    /// <summary>
    /// Writes alpha to the part's renderer and to each child that has a DTFlashAnimationPart,
    /// recursing only through those children. fAlpha 50 becomes material alpha 0.5.
    /// </summary>
    public virtual void SetAlphaRecursively(DTFlashAnimationPart partObject, float fAlpha)
    {

        if (partObject.m_Renderer)
        {
            if (fAlpha == 100.0f)
            {
                // m_fAlpha caches the last value written, so a fully opaque part is not rewritten
                // every frame.
                if (partObject.m_fAlpha != 1.0f)
                {
                    Color c = partObject.m_Renderer.material.color;
                    c.a = 1;
                    partObject.m_Renderer.material.color = c;
                    partObject.m_fAlpha = 1.0f;
                }
                partObject.m_Renderer.material = partObject.m_Renderer.sharedMaterial;
            }
            else
            {
                float alpha = (fAlpha / 100.0f);
                Color c = partObject.m_Renderer.material.color;
                c.a = alpha;
                partObject.m_Renderer.material.color = c;
                partObject.m_fAlpha = partObject.m_Renderer.material.color.a;
            }
        }
        

        foreach (Transform child in partObject.m_Transform)
        {
            DTFlashAnimationPart p = child.GetComponent(typeof(DTFlashAnimationPart)) as DTFlashAnimationPart;
            if (p)
                SetAlphaRecursively(p, fAlpha);
        }
    }
}
