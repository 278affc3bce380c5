/*
 * Three timed sequences for ZGGame. Each is a generator whose enumerator yields one WaitForSeconds
 * and then, on the following MoveNext, runs its actions on the shared ZGGame reference and
 * finishes. The wait is 0.2 seconds, the length of the current story voice, or the length of the
 * clip on the voices source. The story-voice sequence branches on the player's story level and
 * drives the results display, the kill sequence and advancing to the next level.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
public partial class ZGGame : DTMonoBehaviour
{
	/// <summary>
	/// After a 0.2 second pause, unloads the item assets and the sound container before switching
	/// to the post-reaction idle loading mode and loading the Idle anim container.
	/// </summary>
	internal sealed class StartPostReactionGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ZGGame game;
		
		public StartPostReactionGenerator(ZGGame self_)
		{
			game = self_;
		}
		
		/// <summary>
		/// Each call builds a new enumerator, so enumerating the generator again replays both the
		/// wait and the actions.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(game);
		}
		
		[Serializable()]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal ZGGame game;
			
			public Enumerator(ZGGame self_)
			{
				game = self_;
			}
			
			/// <summary>
			/// State 2 means the wait has already been yielded, so the actions run once, the state
			/// becomes 1 and false ends the sequence. State 1 keeps returning false, and any other
			/// state yields the wait first.
			/// </summary>
			override public bool MoveNext()
			{
				switch (_state)
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						game.UnloadItemAssets();
						game.UnloadSoundContainer();
						game.StartLoadingMode(ZGGame.LoadingMode_PostReactionIdle);
						game.LoadAnimContainer("Idle");
						YieldDefault(1);
						return false;
					}
				}
				return Yield(2, new WaitForSeconds(0.2f));
			}
		}
	}
	[Serializable()]
	internal sealed class OnStoryVoiceEndedGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ZGGame game;
		
		public OnStoryVoiceEndedGenerator(ZGGame self_)
		{
			game = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(game);
		}
		
		[Serializable()]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal ZGGame game;
			
			public Enumerator(ZGGame self_)
			{
				game = self_;
			}
			
			override public bool MoveNext()
			{
				switch (_state)
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						game.StopCoroutine("OnStoryVoiceEnded");
						game.SetSubtitles(string.Empty);
						game.m_StoryVoice = null;
						if (game.m_PlayerInfo.m_iStoryLevel == 22)
						{
							if (game.m_PlayerInfo.m_iReactionsShown < ZGGame.NbReactionsToShow)
							{
								game.m_PlayerInfo.m_bShowingResults = true;
								game.m_PlayerInfo.m_iReactionsShown = 0;
								game.m_ShowingResults.gameObject.SetActiveRecursively(true);
								game.UpdateShownReactions();
								game.SetSection(ZGGame.Section_Menu);
							}
							else
							{
								game.GoToNextStoryLevel();
							}
						}
						else
						{
							if (game.m_PlayerInfo.m_iStoryLevel == 24)
							{
								if (game.m_bKillSequenceFinished)
								{
									game.SetSection(ZGGame.Section_ReadyToSelectZombie);
									game.GoToNextStoryLevel();
								}
								else
								{
									if (game.m_PlayerInfo.m_bSound)
									{
										game.m_AssetsDB.m_HardBreathingSoundSource.Play();
										game.m_AssetsDB.m_HardBreathingSoundSource.volume = 0;
										iTween.AudioTo(game.m_AssetsDB.m_HardBreathingSoundSource.gameObject, 1f, 1f, 3f);
									}
									game.m_KillSequence.gameObject.SetActiveRecursively(true);
									game.m_KillSequence.PlayAnim("killsequence");
									// Marks the kill sequence as played, so the next story voice
									// that ends at level 24 takes the branch above and advances
									// the level.
									game.m_bKillSequenceFinished = true;
								}
							}
						}
						YieldDefault(1);
						return false;
					}
				}
				// The wait length is read from m_StoryVoice when this first runs, so it must be
				// set before the sequence starts; it is cleared only after the wait.
				return Yield(2, new WaitForSeconds(game.m_StoryVoice.length));
			}
		}
	}
	[Serializable()]
	internal sealed class OnVoiceEndGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ZGGame game;
		
		public OnVoiceEndGenerator(ZGGame self_)
		{
			game = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(game);
		}
		
		[Serializable()]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal ZGGame game;
			
			public Enumerator(ZGGame self_)
			{
				game = self_;
			}
			
			override public bool MoveNext()
			{
				switch (_state)
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						game.OnVoiceEnded();
						YieldDefault(1);
						return false;
					}
				}
				return Yield(2, new WaitForSeconds(game.m_VoicesSoundSource.clip.length));
			}
		}
	}
}
