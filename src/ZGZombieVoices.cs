/*
 * Holds audio clips for zombie voices, grouped as angry, normal and passive moans plus curious,
 * pain, fan, bark, hello and mic-moan sounds. The class has no methods of its own, so other code
 * must read and play these clips.
 */
using System;
using UnityEngine;

[Serializable]
public class ZGZombieVoices : MonoBehaviour
{
	// -------- angry --------
	
	public AudioClip[]	m_AllAngryShortMoans;
	public AudioClip[]	m_AllAngryLongMoans;
	public AudioClip[]	m_AllAngryShrieks;
	
	// -------- normal --------	
	
	public AudioClip[]	m_AllNormalShortMoans;
	public AudioClip[]	m_AllNormalLongMoans;
	
	// -------- passive --------

	public AudioClip[]	m_AllPassiveShortMoans;
	public AudioClip[]	m_AllPassiveLongMoans;
	
	public AudioClip[]	m_AllCuriousMoans;
	public AudioClip[]	m_AllPainShrieks;

	public AudioClip 	m_NormalFanVoice;
	public AudioClip	m_AngryFanVoice;
	public AudioClip	m_PassiveLongFanVoice;
	public AudioClip	m_PassiveShortFanVoice;
	public AudioClip[]	m_AllPassiveShortFanFastVoices;
	
	public AudioClip[]	m_AllBarkVoices;

	public AudioClip	m_HelloVoice1;
	public AudioClip	m_HelloVoice2;
	
	public AudioClip[]	m_AllMicMoanSounds;
}
