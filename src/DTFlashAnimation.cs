using UnityEngine;
using System.Collections;

// Clip data given to LoadData (DTFlashAnimator.AddAnimation/PlayAnimFromData, ZGGame.GetAnimFromData):
//   d[0]    duration of the clip in Flash frames (30 per second), int or float
//   d[1..]  one string per track, its keyframes separated by '|' (sorted by frame on load):
//           frame,part,x,y,rot,scaleX,scaleY,alpha[,event]...
//   frame   Flash frame at which the keyframe starts
//   part    name of the part under "Parts" shown by the track; empty = blank frame (nothing shown)
//   x,y     position in Flash units (times m_fFlashToUnityScale/1000), rot in degrees
//   scaleX,scaleY  scale factors (1 = 100%), alpha 0-100
//   event   each field after alpha is one event name, dispatched (Event_AnimEvent) when the keyframe is reached
// e.g. (anim container text, as GetAnimFromData reads it) a head that moves and turns from frame 0 to 10, stays,
// then a blank frame at the last frame (20) that carries two events:
//   [anim_name][20][0,head,0,0,0,1,1,100|10,head,50,0,90,1,1,100|20,,0,0,0,1,1,100,PlayAppleEatSound,ReactionAnimEnded][End]
[System.Serializable]
public class DTFlashAnimation : ScriptableObject {
	
	public UnityScript.Lang.Array m_Tracks;
	public float m_fDuration;
	
	public virtual void LoadData (UnityScript.Lang.Array d) {
		m_Tracks = new UnityScript.Lang.Array();
		m_fDuration = System.Convert.ToSingle(d[0]);
		
		for (int i = 1; i < d.Count; ++i) {
			DTFlashAnimationTrack track = new DTFlashAnimationTrack();
			string[] keyframeDatas = (d[i] as string).Split('|');
			
			for (int j = 0; j < keyframeDatas.Length; ++j) {
				string[] values = keyframeDatas[j].Split(',');
				DTFlashAnimationKeyFrame keyframe = new DTFlashAnimationKeyFrame();
				keyframe.m_fTime = UnityScript.Lang.UnityBuiltins.parseFloat(values[0]);
				keyframe.m_szObjectName = values[1];
				keyframe.m_fPosX = UnityScript.Lang.UnityBuiltins.parseFloat(values[2]);
				keyframe.m_fPosY = UnityScript.Lang.UnityBuiltins.parseFloat(values[3]);
				keyframe.m_fRot = UnityScript.Lang.UnityBuiltins.parseFloat(values[4]);
				keyframe.m_fScaleX = UnityScript.Lang.UnityBuiltins.parseFloat(values[5]);
				keyframe.m_fScaleY = UnityScript.Lang.UnityBuiltins.parseFloat(values[6]);
				keyframe.m_fAlpha = UnityScript.Lang.UnityBuiltins.parseFloat(values[7]);
				
				for (int k = 8; k < values.Length; ++k) {
					if (keyframe.m_Events == null) {
						keyframe.m_Events = new UnityScript.Lang.Array();
					}
					keyframe.m_Events.Add(values[k]);
				}
				
				// Keep the keyframes sorted by frame
				int iIndex = track.m_KeyFrames.Count;
				while (iIndex > 0 && (track.m_KeyFrames[iIndex-1] as DTFlashAnimationKeyFrame).m_fTime > keyframe.m_fTime) {
					--iIndex;
				}
				((IList)track.m_KeyFrames).Insert(iIndex, keyframe);
			}
			
			m_Tracks.Add(track);
		}
	}
}
