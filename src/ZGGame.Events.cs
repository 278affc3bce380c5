/*
 * Maps named events raised by animations to game actions: looping the idle, tearing down a
 * finished reaction, weapon impacts, hiding props, fading and closing the kill sequence, sound
 * effects, zombie voices, voice lines and player damage flags. OnEvent reads the event's name,
 * replaces it with the inner event type when it is a Flash animator's generic animation event, and
 * then walks one long if/else chain of exact string matches. The first matching branch runs, and a
 * name that matches nothing does nothing. Many sound branches fetch a typed component from
 * m_SoundContainer, so those events depend on the matching container being loaded. Others use
 * clips held in m_AssetsDB or in collections on this class. The reaction-end branch unloads the
 * item assets and the sound container and then starts loading the idle animation, so which
 * container events can work afterwards depends on that load.
 */
using UnityEngine;

public partial class ZGGame : DTMonoBehaviour
{
/// <summary>
/// Receives events from the animators; string == in C# is an exact, case-sensitive ordinal
/// comparison, so a name that differs from every key by even one character falls through the whole
/// chain and is silently ignored.
/// </summary>
public override void OnEvent(DTEvent @event)
{
       // For ordinary events this name is the key matched below.
       var eventName = @event.GetName();
    // Every Flash marker arrives under the animator's one generic event name, so the specific
    // marker is read from GetEventType; if an event with that name is not a DTFlashAnimationEvent,
    // the as-cast gives null and the call throws a NullReferenceException.
    if( eventName == DTFlashAnimator.Event_AnimEvent )  eventName = (@event as DTFlashAnimationEvent).GetEventType();
    // The names in the chain are all distinct, so at most one branch runs per event; order only
    // decides how many comparisons a late name such as PlayAdvancedVoiceGuitar must pass first.
    if( eventName == "IdleAnimEnded" )      
    {
        // Start Idle Anim again
        PlayIdleAnimation();
    }
    else
        if( eventName == "ReactionAnimEnded" )      
    {
        // A finished reaction returns the view to normal zoom before the flash overlay is shown.
        ResetZoom();
        // The overlay object and all its children are re-enabled so it can render.
        m_Flash.SetActiveRecursively(true); 
        // Color is a struct, so material.color returns a copy; the alpha edited on that copy only
        // takes effect once it is assigned back two steps later. Accessing renderer.material also
        // gives this renderer its own material instance.
        Color colour = m_Flash.renderer.material.color;
        // Alpha 1 makes the overlay fully opaque, whatever alpha an earlier flash left on it.
        colour.a = 1f;
        m_Flash.renderer.material.color = colour;
        // DoFlash starts from that opaque state with the arguments 1 and -1.
        DoFlash(1f,-1f);
        // The current item's assets and then its sound container are released before anything new
        // is loaded; branches below that read m_SoundContainer rely on whatever the next load
        // provides.
        UnloadItemAssets();
        UnloadSoundContainer();
        // The loading mode is set before the idle animation container is requested, so that load
        // begins under LoadingMode_PostReactionIdle.
        StartLoadingMode(LoadingMode_PostReactionIdle);
        LoadAnimContainer("Idle");
    }
    else
        if( eventName == "DeathAnimEnded" )      
    {
        // Unlike the idle branch, death does not restart anything: the zombie's animation is only
        // stopped.
        m_Zombie.StopAnim();
    }
    else
        if( eventName == "DoWeaponImpact" )      
    {
        // Unity's bool conversion of an Object is false when the reference is null or destroyed,
        // so an impact marker with no active weapon has no effect.
        if(m_ActiveWeapon)    
        {
            // The impact is applied to the target index held in m_iActiveWeaponTarget.
            m_ActiveWeapon.DoWeaponImpact(m_iActiveWeaponTarget);
        }
    }
    else
        if( eventName == "WoodArmEnded" )      
    {
        // The animation is stopped first, then the object and its children are deactivated, so the
        // prop disappears once its animation has ended.
        m_WoodArm.StopAnim();    
        m_WoodArm.gameObject.SetActiveRecursively(false);    
    }
    else
        if( eventName == "KillSequenceFading" )      
    {
        // m_TweenParams is a shared table that is reused for tweens, so it is cleared first to
        // keep keys from an earlier tween out of this one.
        m_TweenParams.Clear();
        // iTween reads these keys: a 1-second fade of the volume to 0, after which iTween sends
        // OnHardBreathingFaded to this component's game object.
        m_TweenParams["time"]=1;
        m_TweenParams["volume"]=0;
        m_TweenParams["oncomplete"]="OnHardBreathingFaded";
        m_TweenParams["oncompletetarget"]=gameObject;
        // The fade targets the game object of the hard-breathing AudioSource held in m_AssetsDB.
        iTween.AudioTo(m_AssetsDB.m_HardBreathingSoundSource.gameObject,m_TweenParams);    
    }
    else
        if( eventName == "KillSequenceEnded" )      
    {
        // The kill sequence is stopped and hidden before the post-kill voice starts, so the dialog
        // begins only after its object is deactivated.
        m_KillSequence.StopAnim();
        m_KillSequence.gameObject.SetActiveRecursively(false);    
        // The voice clip is loaded from the prefab in m_AssetsDB and passed to PlayStoryDialog
        // together with PostKillSequenceSubtitles.
        PlayStoryDialog(LoadSoundFromPrefab(m_AssetsDB.m_PostKillSequenceVoice),PostKillSequenceSubtitles);    
    }
    else
        // Play Sounds
        if( eventName == "PlayThrowSound" )      
    {
        // Play...Sound names go through PlaySFXSound, using either a clip in m_AssetsDB, which
        // does not depend on the sound container, or a field on the loaded item's container.
        PlaySFXSound(m_AssetsDB.m_ThrowSound);    
    }
    else
        if( eventName == "PlaySwingSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_SwingSound);    
    }
    else
        if( eventName == "PlayPistolSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_PistolSound);    
    }
    else
        if( eventName == "PlayPistolFallSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_PistolFallSound);    
    }
    else
        if( eventName == "PlayPistolGrabSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_PistolGrabSound);    
    }
    else
        if( eventName == "PlayPistolCockSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_PistolCockSound);    
    }
    else
        if( eventName == "PlayPistolEmptySound" )      
    {
        PlaySFXSound(m_AssetsDB.m_PistolEmptySound);    
    }
    else
        if( eventName == "PlayStickBreakSound" )      
    {
        // Container lookups like this one require m_SoundContainer to carry the named component;
        // if it is missing, the as-cast gives null and reading the field throws, so this event may
        // only fire while a kebab container is loaded.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerKebab)) as ZGSoundContainerKebab).m_StickBreakSound);    
    }
    else
        if( eventName == "PlayStickFallSound" )      
    {
        // The small stick's fall clip comes from m_AssetsDB, while the big stick's clips come from
        // its container.
        PlaySFXSound(m_AssetsDB.m_StickFallSound);    
    }
    else
        if( eventName == "PlayBigStickFallSound" )      
    {
        // Three stick events read the same ZGSoundContainerStickObject component, and each one
        // repeats its own GetComponent lookup.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerStickObject)) as ZGSoundContainerStickObject).m_BigStickFallSound);    
    }
    else
        if( eventName == "PlayBigStickBreakSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerStickObject)) as ZGSoundContainerStickObject).m_BigStickBreakSound);    
    }
    else
        if( eventName == "PlayBigStickChainHitSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerStickObject)) as ZGSoundContainerStickObject).m_BigStickChainHitSound);    
    }
    else
        if( eventName == "PlayRatCalmSound" )      
    {
        // The m_All... fields are passed unchanged to PlaySFXSound, in the same way as the bunny,
        // dog and cat calls further down.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRatAlive)) as ZGSoundContainerRatAlive).m_AllRatCalmSounds);    
    }
    else
        if( eventName == "PlayRatAngrySound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRatAlive)) as ZGSoundContainerRatAlive).m_AllRatAngrySounds);    
    }
    else
        if( eventName == "PlayBunnyCalmSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBunnyAlive)) as ZGSoundContainerBunnyAlive).m_AllBunnyCalmSounds);    
    }
    else
        if( eventName == "PlayBunnyAngrySound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBunnyAlive)) as ZGSoundContainerBunnyAlive).m_AllBunnyAngrySounds);    
    }
    else
        if( eventName == "PlayMeatCrunchSound" )      
    {
        // The clip comes from this class's m_MeatCrunchSounds via GetValue, not from a container;
        // if the value is not an AudioClip, the as-cast hands PlaySFXSound null.
        PlaySFXSound(m_MeatCrunchSounds.GetValue() as AudioClip);    
    }
    else
        if( eventName == "PlayAppleCrushSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_AppleCrushSound);    
    }
    else
        if( eventName == "PlayAppleEatSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerApple)) as ZGSoundContainerApple).m_AppleEatSound);    
    }
    else
        if( eventName == "PlayBananaPeelSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBanana)) as ZGSoundContainerBanana).m_BananaPeelSound);    
    }
    else
        if( eventName == "PlaySquishSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_SquishSound);    
    }
    else
        if( eventName == "PlayObjectFallSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_ObjectFallSound);    
    }
    else
        if( eventName == "PlayNurfGunSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_NurfGunSound);    
    }
    else
        if( eventName == "PlayDrillSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDrill)) as ZGSoundContainerDrill).m_DrillSound);    
    }
    else
        if( eventName == "PlayPaperShredSound" )      
    {
        // The shred and open clips both come from one ZGSoundContainerBook component.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBook)) as ZGSoundContainerBook).m_PaperShredSound);    
    }
    else
        if( eventName == "PlayBookOpenSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBook)) as ZGSoundContainerBook).m_BookOpenSound);    
    }
    else
        if( eventName == "PlayToyPlaneSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerToyPlane)) as ZGSoundContainerToyPlane).m_ToyPlaneSound);    
    }
    else
        if( eventName == "PlayDuckOnSound" )      
    {
        // Duck on and off are separate single clips, not a source that is started and stopped.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRubberDuck)) as ZGSoundContainerRubberDuck).m_DuckOnSound);    
    }
    else
        if( eventName == "PlayDuckOffSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRubberDuck)) as ZGSoundContainerRubberDuck).m_DuckOffSound);    
    }
    else
        if( eventName == "PlayBoneFallSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBone)) as ZGSoundContainerBone).m_BoneFallSound);    
    }
    else
        if( eventName == "PlayBoneBreakSound" )      
    {
        // Bone break uses m_AssetsDB, while bone fall needs the bone container.
        PlaySFXSound(m_AssetsDB.m_BoneBreakSound);    
    }
    else
        if( eventName == "PlayIPodPunkSound" )      
    {
        // Each iPod track is started as a source with 0 and false, and each has a Stop event
        // naming the same container field with 0.2 as its second argument.
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodPunkSound,0f,false);    
    }
    else
        if( eventName == "StopIPodPunkSound" )      
    {
        // Stopping names the same field that the Play branch started, so the Play and Stop
        // branches must be kept in step if a field changes.
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodPunkSound,0.2f);    
    }
    else
        if( eventName == "PlayIPodMetalSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodMetalSound,0f,false);    
    }
    else
        if( eventName == "StopIPodMetalSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodMetalSound,0.2f);    
    }
    else
        if( eventName == "PlayIPodClassicalSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodClassicalSound,0f,false);    
    }
    else
        if( eventName == "StopIPodClassicalSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodClassicalSound,0.2f);    
    }
    else
        if( eventName == "PlayIPodRapSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodRapSound,0f,false);    
    }
    else
        if( eventName == "StopIPodRapSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerIPod)) as ZGSoundContainerIPod).m_IPodRapSound,0.2f);    
    }
    else
        if( eventName == "PlayMicMoanSound" )      
    {
        // The clip comes from this class's m_MicMoanSounds via GetValue, with the same
        // null-on-wrong-type cast as the meat crunch.
        PlaySFXSound(m_MicMoanSounds.GetValue() as AudioClip);    
    }
    else
        if( eventName == "PlayTambourineHitSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTambourine)) as ZGSoundContainerTambourine).m_TambourineHitSound);    
    }
    else
        if( eventName == "PlayTambourineShakeSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTambourine)) as ZGSoundContainerTambourine).m_TambourineShakeSound);    
    }
    else
        if( eventName == "PlayTambourineShakeDownSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTambourine)) as ZGSoundContainerTambourine).m_TambourineShakeDownSound);    
    }
    else
        if( eventName == "PlayWaterBalloonSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerWaterBalloon)) as ZGSoundContainerWaterBalloon).m_WaterBalloonSound);    
    }
    else
        if( eventName == "PlayNailGunSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerNailGun)) as ZGSoundContainerNailGun).m_NailGunSound);    
    }
    else
        if( eventName == "PlayFleshHitSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_FleshHitSound);    
    }
    else
        if( eventName == "PlayCarrotSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCarrot)) as ZGSoundContainerCarrot).m_CarrotSound);    
    }
    else
        if( eventName == "PlayBucketSearchSound" )      
    {
        // Search, fall and fork grab share one ZGSoundContainerBucketOfGore component, which also
        // supplies the PlayAdvancedVoiceBucket line below.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBucketOfGore)) as ZGSoundContainerBucketOfGore).m_BucketSearchSound);    
    }
    else
        if( eventName == "PlayBucketFallSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBucketOfGore)) as ZGSoundContainerBucketOfGore).m_BucketFallSound);    
    }
    else
        if( eventName == "PlayGrabForkSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBucketOfGore)) as ZGSoundContainerBucketOfGore).m_GrabForkSound);    
    }
    else
        if( eventName == "PlayRadioFallSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_RadioFallSound);    
    }
    else
        if( eventName == "PlayRadioSound" )      
    {
        // Radio, tuning, toothbrush, dog pant, fan and cat purr sources all start with 0.1 and
        // true, and their Stop events use 0.1 on the same field.
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRadio)) as ZGSoundContainerRadio).m_RadioSound,0.1f,true);    
    }
    else
        if( eventName == "StopRadioSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRadio)) as ZGSoundContainerRadio).m_RadioSound,0.1f);    
    }
    else
        if( eventName == "PlayRadioTuningSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRadio)) as ZGSoundContainerRadio).m_RadioTuningSound,0.1f,true);    
    }
    else
        if( eventName == "StopRadioTuningSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRadio)) as ZGSoundContainerRadio).m_RadioTuningSound,0.1f);    
    }
    else
        if( eventName == "PlayRadioPunchSound" )      
    {
        // The punch is a plain PlaySFXSound call and does not stop the radio or tuning sources
        // started above.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRadio)) as ZGSoundContainerRadio).m_RadioPunchSound);    
    }
    else
        if( eventName == "PlayToothBrushSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerElectricToothBrush)) as ZGSoundContainerElectricToothBrush).m_ToothBrushSound,0.1f,true);    
    }
    else
        if( eventName == "StopToothBrushSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerElectricToothBrush)) as ZGSoundContainerElectricToothBrush).m_ToothBrushSound,0.1f);    
    }
    else
        if( eventName == "PlayButtonSound" )      
    {
        // The button clip comes from m_AssetsDB, so it needs no item container.
        PlaySFXSound(m_AssetsDB.m_ButtonSound);    
    }
    else
        if( eventName == "PlayDrumQuietSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDrum)) as ZGSoundContainerDrum).m_DrumQuietSound);    
    }
    else
        if( eventName == "PlayDrumLoudSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDrum)) as ZGSoundContainerDrum).m_DrumLoudSound);    
    }
    else
        if( eventName == "PlayForkFallSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerFork)) as ZGSoundContainerFork).m_ForkFallSound);    
    }
    else
        if( eventName == "PlayMachineGunSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerMachineGun)) as ZGSoundContainerMachineGun).m_MachineGunSound);    
    }
    else
        if( eventName == "PlaySquirtGunSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerSquirtGun)) as ZGSoundContainerSquirtGun).m_SquirtGunSound);    
    }
    else
        if( eventName == "PlayCrossbowSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCrossbow)) as ZGSoundContainerCrossbow).m_CrossbowSound);    
    }
    else
        if( eventName == "PlayDogBarkSound" )      
    {
        // Bark and pain pass m_All... fields, while growl passes a single clip field from the same
        // dog container.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_AllDogBarkSounds);    
    }
    else
        if( eventName == "PlayDogPainSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_AllDogPainSounds);    
    }
    else
        if( eventName == "PlayDogGrowlSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_DogGrowlSound);    
    }
    else
        if( eventName == "PlayDogPantSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_DogPantSound,0.1f,true);    
    }
    else
        if( eventName == "StopDogPantSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_DogPantSound,0.1f);    
    }
    else
        if( eventName == "PlayTeddyBearFallSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_TeddyBearFallSound);    
    }
    else
        if( eventName == "PlayTeddyBearRipSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTeddyBear)) as ZGSoundContainerTeddyBear).m_TeddyBearRipSound);    
    }
    else
        if( eventName == "PlayFanSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerHandheldFan)) as ZGSoundContainerHandheldFan).m_FanSound,0.1f,true);    
    }
    else
        if( eventName == "StopFanSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerHandheldFan)) as ZGSoundContainerHandheldFan).m_FanSound,0.1f);    
    }
    else
        if( eventName == "PlayFanFastSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerHandheldFan)) as ZGSoundContainerHandheldFan).m_FanFastSound,0.1f,true);    
    }
    else
        if( eventName == "StopFanFastSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerHandheldFan)) as ZGSoundContainerHandheldFan).m_FanFastSound,0.1f);    
    }
    else
        if( eventName == "PlayFanBreakSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerHandheldFan)) as ZGSoundContainerHandheldFan).m_FanBreakSound);    
    }
    else
        if( eventName == "PlayGuitarBadSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarBadSound);    
    }
    else
        if( eventName == "PlayGuitarGoodSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarGoodSound);    
    }
    else
        if( eventName == "PlayGuitarPerfectShortSound" )      
    {
        // The long perfect-note source is stopped with 0 before the short clip plays, so the two
        // versions are not heard together.
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarPerfectLongSound,0f);    
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarPerfectShortSound);    
    }
    else
        if( eventName == "PlayGuitarPerfectLongSound" )      
    {
        // This source starts with 0 and false; in this method it is stopped only by the
        // PlayGuitarPerfectShortSound branch.
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarPerfectLongSound,0f,false);    
    }
    else
        if( eventName == "PlayGuitarFallSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarFallSound);    
    }
    else
        if( eventName == "PlayGuitarFallRingSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarFallRingSound);    
    }
    else
        if( eventName == "PlayGuitarBreakSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarBreakSound);    
    }
    else
        if( eventName == "PlayGuitarChewSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_GuitarChewSound);    
    }
    else
        if( eventName == "PlayGrenadeBounceSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGrenade)) as ZGSoundContainerGrenade).m_GrenadeBounceSound);    
    }
    else
        if( eventName == "PlayGrenadeExplodeSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGrenade)) as ZGSoundContainerGrenade).m_GrenadeExplodeSound);    
    }
    else
        if( eventName == "PlayTaserFireSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTaser)) as ZGSoundContainerTaser).m_TaserFireSound);    
    }
    else
        if( eventName == "PlayTaserSound" )      
    {
        // The taser loop comes from m_AssetsDB rather than a container, and both its start and its
        // stop pass 0.
        PlaySFXSoundSource(m_AssetsDB.m_TaserSound,0f,true);    
    }
    else
        if( eventName == "StopTaserSound" )      
    {
        StopSFXSoundSource(m_AssetsDB.m_TaserSound,0f);    
    }
    else
        if( eventName == "PlayChainsawSound" )      
    {
        // The start clip plays through PlaySFXSound and the idle source starts at once with 0.2
        // and true; StopChainsawSound ends that idle source with the same 0.2.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawStartSound);    
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawIdleSound,0.2f,true);    
    }
    else
        if( eventName == "StopChainsawSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawIdleSound,0.2f);    
    }
    else
        if( eventName == "PlayChainsawCutSound" )      
    {
        // Cutting swaps the sources: idle stops and the cut source starts, both with 0.1.
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawIdleSound,0.1f);    
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawCutSound,0.1f,true);    
    }
    else
        if( eventName == "StopChainsawCutSound" )      
    {
        // This reverses the swap: the end-cut clip plays, the cut source stops and idle starts
        // again, so a Play/Stop cut pair leaves idle running just as it was before the cut.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawEndCutSound);    
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawCutSound,0.1f);    
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChainsaw)) as ZGSoundContainerChainsaw).m_ChainsawIdleSound,0.1f,true);    
    }
    else
        if( eventName == "PlayCellphoneInsideSound" )      
    {
        // Both phone sources start with 0 and true, and their Stop events pass 0 on the same
        // fields.
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_CellphoneInsideSound,0f,true);    
    }
    else
        if( eventName == "StopCellphoneInsideSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_CellphoneInsideSound,0f);    
    }
    else
        if( eventName == "PlayCellphoneOutsideSound" )      
    {
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_CellphoneOutsideSound,0f,true);    
    }
    else
        if( eventName == "StopCellphoneOutsideSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_CellphoneOutsideSound,0f);    
    }
    else
        if( eventName == "PlayFirecrackersSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerFireCrackers)) as ZGSoundContainerFireCrackers).m_FirecrackersSound);    
    }
    else
        if( eventName == "PlayCatCalmSound" )      
    {
        // ZGSoundContainerCatAlive also supplies the living-kitten voice line further down.
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_AllCatCalmSounds);    
    }
    else
        if( eventName == "PlayCatAngrySound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_AllCatAngrySounds);    
    }
    else
        if( eventName == "PlayCatPainSound" )      
    {
        PlaySFXSound((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_CatPainSound);    
    }
    else
        if( eventName == "PlayCatPurSound" )      
    {
        // The purr is a source and stays until StopCatPurSound names the same field.
        PlaySFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_CatPurSound,0.1f,true);    
    }
    else
        if( eventName == "StopCatPurSound" )      
    {
        StopSFXSoundSource((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_CatPurSound,0.1f);    
    }
    else
        if( eventName == "PlayFallSound" )      
    {
        // Fall and chain clips come from m_AssetsDB.
        PlaySFXSound(m_AssetsDB.m_FallSound);    
    }
    else
        if( eventName == "PlayChainSound" )      
    {
        PlaySFXSound(m_AssetsDB.m_ChainSound);    
    }
    else
        // Zombie Voices
        if( eventName == "PlayAngryShortMoan" )      
    {
        // Moans pick a clip with GetRandomValue from this class's collections and cast it to
        // AudioClip; every moan passes false to PlayZombieVoice.
        PlayZombieVoice(m_AngryShortMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayAngryLongMoan" )      
    {
        PlayZombieVoice(m_AngryLongMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayAngryShriek" )      
    {
        PlayZombieVoice(m_AngryShrieks.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayNormalShortMoan" )      
    {
        PlayZombieVoice(m_NormalShortMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayNormalLongMoan" )      
    {
        PlayZombieVoice(m_NormalLongMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayPassiveShortMoan" )      
    {
        PlayZombieVoice(m_PassiveShortMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayPassiveLongMoan" )      
    {
        PlayZombieVoice(m_PassiveLongMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayCuriousMoan" )      
    {
        PlayZombieVoice(m_CuriousMoans.GetRandomValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayPainShriek" )      
    {
        // Pain shrieks and bark voices are the only voice events here that pass true to
        // PlayZombieVoice.
        PlayZombieVoice(m_PainShrieks.GetRandomValue() as AudioClip,true);    
    }
    else
        if( eventName == "PlayNormalFanVoice" )      
    {
        // The fan and hello voices are single clip fields, so no selection call is made.
        PlayZombieVoice(m_NormalFanVoice,false);    
    }
    else
        if( eventName == "PlayAngryFanVoice" )      
    {
        PlayZombieVoice(m_AngryFanVoice,false);    
    }
    else
        if( eventName == "PlayPassiveLongFanVoice" )      
    {
        PlayZombieVoice(m_PassiveLongFanVoice,false);    
    }
    else
        if( eventName == "PlayPassiveShortFanVoice" )      
    {
        PlayZombieVoice(m_PassiveShortFanVoice,false);    
    }
    else
        if( eventName == "PlayPassiveShortFanFastVoice" )      
    {
        // The fast fan variant uses GetValue rather than GetRandomValue, as the bark voices do.
        PlayZombieVoice(m_PassiveShortFanFastVoices.GetValue() as AudioClip,false);    
    }
    else
        if( eventName == "PlayBarkVoice" )      
    {
        PlayZombieVoice(m_BarkVoices.GetValue() as AudioClip,true);    
    }
    else
        if( eventName == "PlayHelloVoice1" )      
    {
        PlayZombieVoice(m_HelloVoice1,false);    
    }
    else
        if( eventName == "PlayHelloVoice2" )      
    {
        PlayZombieVoice(m_HelloVoice2,false);    
    }
    else
        if( eventName == "StopZombieVoice" )      
    {
        // Stops the current zombie voice, passing 0.
        StopZombieVoice(0f);    
    }
    else
        if( eventName == "EggOff" )      
    {
        // These damage events write m_PlayerInfo directly; clearing the flag records that the egg
        // is no longer on the head, and the pie branch does the same for its flag.
        m_PlayerInfo.m_HeadDamageInfo.m_bHasEgg=false;    
    }
    else
        if( eventName == "PieOff" )      
    {
        m_PlayerInfo.m_HeadDamageInfo.m_bHasPie=false;    
    }
    else
        if( eventName == "DoStomachHole" )      
    {
        // Each DoStomachHole marker adds one to the torso's shotgun-shot count, so a marker fired
        // twice counts two shots.
        m_PlayerInfo.m_TorsoDamageInfo.m_iShotgunShots++;
    }
    else
        if( eventName == "DestroyJaw" )      
    {
        // Jaw health is set straight to 0, not reduced, whatever its previous value was.
        m_PlayerInfo.m_JawDamageInfo.m_iHealth=0;    
    }
    else
        if( eventName == "PlayImpressedVoice" )      
    {
        // Voice lines go through PlayVoice instead of PlayZombieVoice; the impressed, approval and
        // grunt lines use GetValue on this class's collections.
        PlayVoice(m_ImpressedVoices.GetValue() as AudioClip);    
    }
    else
        if( eventName == "PlayApprovalVoice" )      
    {
        PlayVoice(m_ApprovalVoices.GetValue() as AudioClip);    
    }
    else
        if( eventName == "PlayGruntVoice" )      
    {
        PlayVoice(m_SwingGruntVoices.GetValue() as AudioClip);    
    }
    else
        if( eventName == "PlayAdvancedVoiceDeadRat" )      
    {
        // Advanced voice lines need the matching container component; dead and alive variants use
        // different types, for example ZGSoundContainerRatDead here and ZGSoundContainerRatAlive
        // for the living-rat lines.
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRatDead)) as ZGSoundContainerRatDead).m_AdvancedVoiceDeadRat);    
    }
    else
        if( eventName == "PlayAdvancedVoiceLivingRat1" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRatAlive)) as ZGSoundContainerRatAlive).m_AdvancedVoiceLivingRat1);    
    }
    else
        if( eventName == "PlayAdvancedVoiceLivingRat2" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerRatAlive)) as ZGSoundContainerRatAlive).m_AdvancedVoiceLivingRat2);    
    }
    else
        if( eventName == "PlayAdvancedVoiceMeatChunk" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChunkOfMeat)) as ZGSoundContainerChunkOfMeat).m_AdvancedVoiceMeatChunk);    
    }
    else
        if( eventName == "PlayAdvancedVoiceKebab" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerKebab)) as ZGSoundContainerKebab).m_AdvancedVoiceKebab);    
    }
    else
        if( eventName == "PlayAdvancedVoiceApple" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerApple)) as ZGSoundContainerApple).m_AdvancedVoiceApple);    
    }
    else
        if( eventName == "PlayAdvancedVoiceSalute" )      
    {
        // The salute line is read from the loaded-pistol container.
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerPistolLoaded)) as ZGSoundContainerPistolLoaded).m_AdvancedVoiceSalute);    
    }
    else
        if( eventName == "PlayAdvancedVoiceToyPlane" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerToyPlane)) as ZGSoundContainerToyPlane).m_AdvancedVoiceToyPlane);    
    }
    else
        if( eventName == "PlayAdvancedVoiceBone" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBone)) as ZGSoundContainerBone).m_AdvancedVoiceBone);    
    }
    else
        if( eventName == "PlayAdvancedVoiceBunnyAlive" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBunnyAlive)) as ZGSoundContainerBunnyAlive).m_AdvancedVoiceBunnyAlive);    
    }
    else
        if( eventName == "PlayAdvancedVoiceBunnyDead" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBunnyDead)) as ZGSoundContainerBunnyDead).m_AdvancedVoiceBunnyDead);    
    }
    else
        if( eventName == "PlayAdvancedVoiceBucket" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerBucketOfGore)) as ZGSoundContainerBucketOfGore).m_AdvancedVoiceBucket);    
    }
    else
        if( eventName == "PlayAdvancedVoiceCellPhone1" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_AdvancedVoiceCellPhone1);    
    }
    else
        if( eventName == "PlayAdvancedVoiceCellPhone2" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCellPhone)) as ZGSoundContainerCellPhone).m_AdvancedVoiceCellPhone2);    
    }
    else
        if( eventName == "PlayAdvancedVoiceChocolateBar" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerChocolateBar)) as ZGSoundContainerChocolateBar).m_AdvancedVoiceChocolateBar);    
    }
    else
        if( eventName == "PlayAdvancedVoiceKittenAlive" )      
    {
        // The living-kitten line is on the same ZGSoundContainerCatAlive used by the cat sounds,
        // and the dead-kitten line is on ZGSoundContainerCatDead.
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatAlive)) as ZGSoundContainerCatAlive).m_AdvancedVoiceKittenAlive);    
    }
    else
        if( eventName == "PlayAdvancedVoiceKittenDead" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerCatDead)) as ZGSoundContainerCatDead).m_AdvancedVoiceKittenDead);    
    }
    else
        if( eventName == "PlayAdvancedVoiceLollipop" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerLollipop)) as ZGSoundContainerLollipop).m_AdvancedVoiceLollipop);    
    }
    else
        if( eventName == "PlayAdvancedVoiceDogAlive" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogAlive)) as ZGSoundContainerDogAlive).m_AdvancedVoiceDogAlive);    
    }
    else
        if( eventName == "PlayAdvancedVoiceDogDead" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerDogDead)) as ZGSoundContainerDogDead).m_AdvancedVoiceDogDead);    
    }
    else
        if( eventName == "PlayAdvancedVoiceTaser" )      
    {
        // This reads ZGSoundContainerTaserObject, a different type from the ZGSoundContainerTaser
        // read by PlayTaserFireSound.
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerTaserObject)) as ZGSoundContainerTaserObject).m_AdvancedVoiceTaser);    
    }
    else
        if( eventName == "PlayAdvancedVoiceStick" )      
    {
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerStickObject)) as ZGSoundContainerStickObject).m_AdvancedVoiceStick);    
    }
    else
        if( eventName == "PlayAdvancedVoiceGuitar" )      
    {
        // This is the last branch: a name that matches none of the strings falls off the end of
        // the chain and the event is ignored.
        PlayVoice((m_SoundContainer.GetComponent(typeof(ZGSoundContainerGuitar)) as ZGSoundContainerGuitar).m_AdvancedVoiceGuitar);    
    }
}
}
