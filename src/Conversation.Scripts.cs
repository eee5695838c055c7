/*
 * Plays scripted story conversations one step per call. Two static flags on Common pick the
 * branch: startConversation selects the opening scenarios and startEndConversation the ending
 * ones. Common.gameMode then picks a scenario, and conversationNumber picks the step by matching a
 * counter that climbs through the blocks in source order. A step passes a text line and two style
 * strings to a speaker method. Some steps also play MasterAudio sounds, switch a playlist, toggle
 * effect GameObjects, start named coroutines on prologue, shake, or open and close pop-up images.
 * The last step of each scenario calls ConversationEnd.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public partial class Conversation : MonoBehaviour {

	/// <summary>
	/// Runs the one block chosen by the two Common flags, Common.gameMode and conversationNumber.
	/// This method only reads conversationNumber and Common.gameMode and never assigns them, so the
	/// step is fixed for the whole call. A gameMode with no scenario here, such as 8, 11 or 104,
	/// runs nothing and returns. So does a conversationNumber past a scenario's last step. Calling
	/// it twice with the same conversationNumber runs the same block again, including its sounds,
	/// shakes and SetActive calls, so whatever drives the calls must move conversationNumber
	/// forward between them.
	/// </summary>
	void Conversations(int Line){
	// This flag is tested first and the ending branch sits behind an else. When startConversation
	// and startEndConversation are both true, only the opening scenarios can run. The ending
	// scenarios for gameMode 14, 30 and 130 need startConversation to be false. When neither flag
	// is true the call does nothing at all.
	if(Common.startConversation == true){
		// gameMode -1 is the longest scenario: 103 steps, numbered 0 to 102. It is the only one
		// that starts coroutines on the prologue component and the only one that calls
		// MasterAudio.StartPlaylist. Its left-side lines go through BattleGirl_Prologue_L_Chat up
		// to step 85, and through BattleGirl_L_Chat from step 90 onward. Steps 86 to 89 use only
		// the centre Image_C_Chat call. Each gameMode test in this branch is its own if rather
		// than an else-if, so all the tests run on every call, but with a fixed gameMode at most
		// one body matches.
		if(Common.gameMode == 	-1 	)
		{
				// __count is the running step index. Each test uses the post-increment, so the
				// comparison sees the value before the increment. The first block matches
				// conversationNumber 0, the second matches 1, and so on. Inserting, deleting or
				// reordering a block renumbers every later block in this scenario. Any value that
				// is meant to reach a particular line then lands one step off. Appending at the
				// end, before the ConversationEnd block, is the only edit that leaves existing
				// step numbers unchanged.
				int __count = 0;
				// scenarioNumber is written on every call that reaches this mode, before any step
				// is tested. It therefore holds this prefix even when conversationNumber matches
				// no block. The prefix ends in an underscore, and each scenario in this file
				// writes its own literal here.
				scenarioNumber = "Story_EP1_00_";
				if (conversationNumber == __count++)
				{
					// Step 0. Every chat call here passes the line and then two strings. The
					// second argument is a value such as Normal, Talk, Smile, Embarrass, Angry,
					// Tired or Sad. The third is usually Normal, Mono or Shout. This method passes
					// them exactly as written and never checks them, so a value with no matching
					// handling goes unchecked to the chat method.
					BattleGirl_Prologue_L_Chat("휴... 오늘도 너무 힘들었네."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("공사 감독관이라고 이렇게 매번 새벽에 마지막 점검을 해야하는 하다니."		, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그래도 이 건물이 무사히 완공되면 사무직쪽을 알아 봐준다고 했지?"			, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그거에 기대를 걸고 조금만 더 고생하자.\n어쩌겠어."									, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("어디보자... 체크 해야하는게... 비품이랑...도구들이랑"							, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("...음"					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("오케이! 오늘도 문제 없네."			, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("이제 숙소로 돌아가서 쉬어야지.\n오늘도 무사히!! 으차!"		, "Smile", "Normal");
				}
		
				// Step 8: the eight blocks above used __count values 0 to 7, so this block matches
				// when conversationNumber is 8. Within the block the sound, the playlist switch,
				// the shake and the chat line all happen inside this one call, in source order.
				if (conversationNumber == __count++)
				{
					// Option_3DSound is compared only with 1. A value of 1 plays the sound group
					// positioned at this component's transform. Any other value, 0 included, takes
					// the non-positional call. Both calls are MasterAudio's fire-and-forget
					// variants, which return nothing, so this code keeps no handle to stop or fade
					// the sound later. The same two-way choice repeats wherever a step plays a
					// sound below.
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_3", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_3");
					
					// StartPlaylist switches the MasterAudio playlist by name. This scenario
					// switches to Story_Danger here and back to Story_Normal at step 37. No other
					// scenario in this method calls StartPlaylist, so in every other mode the
					// music is whatever was already playing.
					MasterAudio.StartPlaylist("Story_Danger");
					// ShakingStart gets 0.2 here. Across this method the values passed are 0.2,
					// 0.3 and 0.4. The larger two appear only at step 60 of gameMode 30 (0.3) and
					// step 9 of gameMode 115 (0.4).
					shake.ShakingStart(0.2f);
					BattleGirl_Prologue_L_Chat("으아아아아아아아!!! 뭐야!?"	, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Parenthesised lines usually pass Mono as the third argument, but not always:
					// step 9 of gameMode 15 passes Normal with a parenthesised line. What reaches
					// the chat method is the argument, not the brackets in the text.
					BattleGirl_Prologue_L_Chat("(꽤 고층에서 뭔가 폭발한 것 같은데!?)"					, "Embarrass", "Mono");
				}
				// Step 10 plays two sounds in the same call, Explosion_2 and then
				// Enemy_BossAppear, so both start together. It also turns effect_RedAlert on,
				// which stays active through steps 11 to 16. Only step 17 turns it off, so
				// deleting or skipping step 17 leaves the object active for the rest of this
				// scenario.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_2", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_2");
					
					// SetActive(true) here, paired with SetActive(false) at step 17.
					effect_RedAlert.SetActive (true);
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Enemy_BossAppear", transform);
					else
						MasterAudio.PlaySoundAndForget("Enemy_BossAppear");
					// The shake starts after both sounds and the effect object, all within this
					// one step.
					shake.ShakingStart(0.2f);
					BattleGirl_Prologue_L_Chat("으아아악!!! 이번엔 바로 근처에서 폭발이!!"					, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(건물 이곳 저곳에서 엄청난 소리가 들고 있어!)"				, "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(무슨 일이 벌어지고 있는거야?!)"					, "Embarrass", "Mono");
				}
				// Step 13 plays a sound and then hands the line to the right-hand speaker through
				// Ivan_R_Chat. Left and right speaker methods are chosen per step, not per
				// scenario, so one scenario can alternate between several right-side methods.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_3", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_3");
					
					// This is the first line in this scenario that goes through a right-side
					// method.
					Ivan_R_Chat("크으...윽"					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Angry with Shout pairs an expression-like value with the Shout variant. Both
					// are plain strings, so any pairing of the two arguments is accepted here.
					BattleGirl_Prologue_L_Chat("아이반 아저씨!"			, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("사라구나... 여기는 위험해! 어서 숙소로 돌아가야 한다!"					, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("아...알겠어요!\n숙소로 돌아가서 상처 치료...!"					, "Angry", "Shout");
				}
				// Step 17 has no chat line. It turns the alarm object off, calls ChatAllOff, and
				// starts the EnemyAppear coroutine on prologue. StartCoroutine with a string looks
				// the method up by name on that component when it runs. Renaming the coroutine
				// therefore breaks this step with no compile error. The same applies to EMP, Move
				// and WhiteOut below.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (false);
					// ChatAllOff runs before the coroutine starts. A coroutine started this way
					// runs up to its first yield inside the StartCoroutine call itself, so
					// anything the coroutine does before yielding happens after ChatAllOff has
					// run.
					ChatAllOff();
					prologue.StartCoroutine("EnemyAppear");
				}
				if (conversationNumber == __count++)
				{
					// Step 18 resumes the lines right after the coroutine step. The coroutine
					// started at step 17 may still be running when this call happens, because
					// nothing here waits for it.
					BattleGirl_Prologue_L_Chat("뭐...뭐야! 갑자기 컨스트럭터들이...!!!"			, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("지금 컨스트럭터들이 인부들을 공격하고 있어!"		, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("아무리 강제 정지 명령을 내려도 소용이 없었다!"		, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그럴수가...!!"											, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(칫...! 아무리 공사용 로봇이지만 쇠덩이들인데 어쩌지?)"			, "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(...)"							, "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(...뭘 고민해!! 돌파 할 수 밖에 없잖아!)"			, "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("아저씨, 절 꼭 잡으세요!!"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("무리하면 안돼! 너무 위험해!!"			, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("이야아아아아아아!"					, "Angry", "Shout");
				}
				// Step 28 plays UI_Radio before the first Operator_R_Chat line, so the sound and
				// the new speaker arrive in the same call.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					
					// First line through Operator_R_Chat in this scenario. From here the right
					// side alternates between Ivan_R_Chat and Operator_R_Chat step by step.
					Operator_R_Chat("객기부리지 말고 그자리에 멈추세요."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(응? 통신기에서 소리가!?)"	, "Normal", "Mono");
				}
				// Step 30 follows the same pattern as step 17: ChatAllOff and then a named
				// coroutine, here EMP. It touches no effect object.
				if (conversationNumber == __count++)
				{
					ChatAllOff();
					prologue.StartCoroutine("EMP");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("이...이건 시큐리티 전용 EMP!?"			, "Embarrass", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("우선 통신기로 보낸 좌표로 이동하시고 자세한 이야기를 나누죠.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("거기 있으면 지켜드릴수 없습니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("예...예..!!"		, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("아저씨! 움직일 수 있어요?"		, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("괜찮다. 내 걱정은 말고 빨리 이동하자."	, "Talk", "Normal");
				}
				// Step 37 starts the Move coroutine and switches back to Story_Normal in the same
				// call. The danger music from step 8 therefore ends when conversationNumber
				// reaches 37, not when Move finishes.
				if (conversationNumber == __count++)
				{
					ChatAllOff();
					prologue.StartCoroutine("Move");
					MasterAudio.StartPlaylist("Story_Normal");
				}
				// Step 38. From here to step 80 the steps are chat lines only, with no sounds,
				// effects or coroutines.
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이곳이라면 안전을 보장해드릴 수 있을 것 같습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("감사합니다. 근데 누구시죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("비홀더 인더스트리 시큐리티 담당자 로리엔이라고 합니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("빨리 이 사건을 정리하고 싶은데, 통신이 제대로 전달이 되지 않더군요."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("유일하게 통신이 연결된게 그쪽의 무전기인데 당신 이름이?"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// The ID digits are part of the display text and are not read or parsed
					// anywhere in this method.
					BattleGirl_Prologue_L_Chat("사라 오코넬 입니다.\n비홀더 공사 감독관 ID 121015 입니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("음... 확인되었습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("본론부터 말씀드리죠.\n상황이 그렇게 좋진 않습니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("우선 현재 어떤 상황인지 설명을..."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그보다 아이반 아저씨를 먼저 탈출할 수 있게 도와주실 수 없을까요?"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("여기에는 응급처치 할 수 있는 것들이 전혀 없는 걸요!!"				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("분명히 아까 말씀을 드렸을텐데요?"				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 상황에 공사장 내부 연락망중 유일하게 연결된게 당신이라고."				, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("...!"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("더군다나 모든 문이 완전히 잠겨있어요.\n현재는 아무도 나갈 수 없습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그..그래도 방법이 있을거 아니에요!"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("시큐리티 담당자라면 어떻게든 해봐야 하잖아요!"				, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저한테 짜증내보셔봤자 변하는건 없습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현실은 여전히 연락되는 곳은 당신뿐이고 모든 문은 강제로 닫혀있습니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("대규모 해킹범으로 부터 말이죠."				, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("대규모 해킹?!"				, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("자정을 기점으로 이 멀티플렉스에 해킹 시도가 있었고 많은 부분을 뺐겼습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("설마 컨스트럭터들까지?"				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 이상은 보안 사항이라서 말씀드릴 수 없습니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금 상황상 시큐리티 팀이 출동할려면 하루정도 걸리겠군요."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("하루!? 그렇게나...!?"				, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("크으윽..."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("(이대로라면 아이반 아저씨의 생명이 너무 위험해...!)"				, "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("자력으로 탈출 할 수 있는 방법은 없나요?"				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("문에 관련된 해킹을 해지할려면... 65층에 보조 제어판이 있군요."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그 제어판을 이용한다면 다시 문들을 언락 시킬 수 있습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("로리엔이 아까처럼 시큐리티 EMP로 보호해주시면 할 수 있을 것 같아요."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("애석하게도 시큐리티 EMP 시스템도 사용 직후, 해킹 당했습니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신들을 구하기 위해서 사용한 것이 마지막이 되었군요."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("그럴수가...!"				, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("원하시는 방법으로 서포트하도록 하겠습니다.\n어떻게 하실건가요?"	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("우선은 기다려봐. 분명히 다른 방법이 있을거야...!"	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("적어도 최소 24시간안에는 해결 방법이 나오지 않을 겁니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("복구팀도 정확한 시간을 대답하지 못하고 있습니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("..."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("제가 보조 제어판을 작동 시켜볼께요."		, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("사라!!! 안돼!"					, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...희안한 사람이군요."					, "Smile", "Normal");
				}
				// Step 81 calls PopUpImage(14) before the line. Gameplay scenario 101 passes the
				// same 14 at its step 32, so both depend on whatever PopUpImage does with that
				// number. This scenario makes no PopUpImageEnd call until step 90.
				if (conversationNumber == __count++)
				{
					PopUpImage(14);
					Operator_R_Chat("지금 그대로 나가는건 자살 행위니깐 간단한 선물을 하나 드리죠."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신의 옆에 붉은색 램프가 들어오는 박스를 열어보세요."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Step 83 is a plain chat line. The bracketed text in it is display text only;
					// no code here compares or checks it.
					Operator_R_Chat("비밀번호는 [STBMC1] 입니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("이건가?"											, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_Prologue_L_Chat("음...비밀 번호 입력... S....T.......B...."			, "Talk", "Normal");
				}
				// Step 86 calls Chat_L_Off and Chat_R_Off separately rather than ChatAllOff, then
				// plays Con_OpenDoor and sends a centre line through Image_C_Chat. Steps 86 to 89
				// use only Image_C_Chat. Chat_C_Off is not called until step 90.
				if (conversationNumber == __count++)
				{
					Chat_L_Off();
					Chat_R_Off();
					
					// The shake comes before the sound in this step, the reverse of step 8. Both
					// still happen within the same call.
					shake.ShakingStart(0.2f);
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Con_OpenDoor", transform);
					else
						MasterAudio.PlaySoundAndForget("Con_OpenDoor");
					
					Image_C_Chat(">> 비홀더 시큐리티 긴급 인증 암호 입력 완료 <<");
				}
				// Step 87 plays Con_CPU and then replaces the centre text. No side panel call is
				// made, so the state from step 86 carries over.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Con_CPU", transform);
					else
						MasterAudio.PlaySoundAndForget("Con_CPU");
					
					Image_C_Chat(">> 열립니다. 물러나 주십시오. <<");
				}
				// Step 88 sends the centre line and then starts WhiteOut on prologue. Because of
				// the order, the text call has already run before the coroutine's first frame.
				if (conversationNumber == __count++)
				{
					Image_C_Chat(">> PROGRESSING <<");
					prologue.StartCoroutine("WhiteOut");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat(">> 사용자에게 착용 완료 <<");
				}
				// Step 90 closes what steps 81 to 89 opened: PopUpImageEnd for the image from step
				// 81, and Chat_C_Off for the centre lines. From this step on, the left speaker is
				// BattleGirl_L_Chat rather than the Prologue variant. Any step inserted after this
				// one should use BattleGirl_L_Chat to stay consistent.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Chat_C_Off();
					
					// From this step to the end of the scenario, left-side lines go through
					// BattleGirl_L_Chat.
					BattleGirl_L_Chat("이...이건!?"				, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("임시로 쓸 수 있는 시큐리티 팀용 안전복입니다."				, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현장 배치용 구형이지만 그래도 아직은 쓸만한 상태죠."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("원래 기능의 100%를 사용 못하겠지만 생존 확율은 많이 올라갈겁니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 스스로 안전복의 기능을 깨우치면서 올라가야 합니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제가 서포트를 해드릴테니 잘해보죠."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("알겠어요."		, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("...정말 할 수 있겠어?"		, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("자신은 없지만... 해봐야 알겠죠!"					, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔! 이동 방향을 알려주세요!"					, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("알겠습니다.\n바로 출발하도록 하죠.."			, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(...아저씨... 꼭 돌아올께요!\n기다려 주세요!)"				, "Normal", "Mono");
				}	
				// Step 102 is the last block here. It calls Chat_L_Off and Chat_R_Off before
				// ConversationEnd. A conversationNumber of 103 or more in this mode runs nothing.
				// Most other scenarios end with ConversationEnd alone, without the side off calls.
				if (conversationNumber == __count++)
				{
					Chat_L_Off();
					Chat_R_Off();
					ConversationEnd();
				}
			}
			// gameMode 1 uses prefix Story_EP1_01_. It plays no sounds and toggles no effects: it
			// is only speaker lines plus image pop-ups. PopUpImage is called with 0, 1, 3 and 2,
			// in that order, so each step picks its image number by hand rather than by a counter.
			if(Common.gameMode ==   1 )
			{
				// Each scenario declares its own __count inside its own if body, so the same name
				// is reused with no clash, and numbering restarts at 0 for every scenario.
				int __count = 0;
				scenarioNumber = "Story_EP1_01_";
				if (conversationNumber == __count++)
				{
					// The left speaker here is BattleGirl_L_Chat, not the Prologue variant.
					BattleGirl_L_Chat("기운차게 나왔지만 제대로\n싸울 수 있을지 걱정돼요..."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("뭐 어쩔수 없는 일이죠.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("......", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...저...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 무슨 일이시죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("서포트... 해주시기로...?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("뭐든지 우선은 직접 해보는게 좋습니다.\n의지하는 건 그다음에 해도 늦지 않습니다."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("말로 배우는 것보다 실제로 직접 익히는 것이 훨씬 기억에 남으니깐요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아니... 그래도 기본이라도 조금만...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("휴... 어쩔수 없군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("가장 기본적인 기초를 알려드리죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(마지못해서 설명을 하시는 것 같군.)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					PopUpImage(0);
					Operator_R_Chat("제일 기본인 HP, SP, ARMOR를 설명드리죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'HP'는 당신의 생명력.\n이것이 0이 되면 당신은... 죽게 되겠죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그런 말은 너무 쉽게 하지 말라고요...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("'SP'는 어떤 종류의 에너지이죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'SP'는 안전복의 스킬을 사용할 수 있게 해주는 에너지입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("기본 공격을 제외한 모든 스킬은 이 'SP'를 사용해게 돼죠"		, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'SP'를 회복 시킬려면 아이템이나 시간이 흐르는걸 기다리는 방법밖에 없습니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그리고 'ARMOR'는 안전복의 생명력입니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("만약 안전복이 부서지면 자체적으로 복구를 시작합니다. 하지만 시간이 제법 걸리죠."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("부서진 상태에서는 전용 스킬을 몇종을 사용 못하게 되니깐 조심하세요."	, "Talk", "Normal");
				}
				// PopUpImage(1) is called while the image from step 14 has had no PopUpImageEnd
				// yet. This scenario switches images by calling PopUpImage again rather than
				// closing the first one.
				if (conversationNumber == __count++)
				{
					PopUpImage(1);
					Operator_R_Chat("그래서 미리 '수리' 스킬을 사용해서 안전복이 안부서지게 해야합니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("<수리> 스킬을 사용하면 안전복의 강도뿐만\n아니라 HP도 회복을 합니다."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("유용한 대신 많은 SP를 소모하니 긴급할때\n적절히 사용하도록 하십시오."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("수리를 스스로 할 수 있군요? 구형이라고 했는데 나름 있을건 다 있었네요."					, "Smile", "Normal");
				}
				// The first PopUpImageEnd in this scenario runs before the line in this step.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("프로토 타입일때는 수리 요금을 받았었는데 지금은 그런 부분이 좋아졌죠."			, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(...그때 이런 일이 벌어졌다면 큰일이 났겠군...)"				, "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("여기까지는 이해하셨나요?"											, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아, 예! 대충은 이해했습니다."									, "Talk", "Normal");
				}
				// PopUpImageEnd is called here and again two blocks later, with no PopUpImage in
				// between. Each call sits in its own block, so each runs only when
				// conversationNumber selects that block.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("그럼 기본 전투에 대해서 설명을 드리죠.\n'기본 공격'은 최대 3연타가 나갑니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'공격' 버튼은 누르고만 있어도 연속기가 나가니 원하시는대로 사용하세요."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'회피' 버튼을 누르면 회피라는 기술을 사용하게 되는데, 이때 잠시동안 무적이 됩니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("와! 무적이라니! 그럼 계속 회피만 하면서 이동을 하면...!?"		, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 회피를 하고 착지하는 순간은 무적이 아닙니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아무때나 회피를 하다가는 그 순간에 공격을 당하게 되겠죠."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아... 역시 그렇게 쉽게 될리가 없겠죠?"			, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("알았으면 적절히 잘 사용하도록 하세요."			, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(으... 그냥 말 한마디 한마디가 톡톡 쏘시는 구만...)"						, "Embarrass", "Mono");
				}
				// PopUpImage(3) comes before PopUpImage(2) at a later step. The two numbers are
				// independent literals, so reordering these blocks changes which image is shown
				// first.
				if (conversationNumber == __count++)
				{
					PopUpImage(3);
					Operator_R_Chat("'회피' 하는 도중에 공격 버튼을 누르면 강한 스매시 공격을 할 수 있습니다."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("헤에... 적을 피하면서 때릴 수 있다니 좋은걸요?"				, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("꽤 쓸만하지만 사용 후, 딜레이가 긴 편이니 콘트롤을 키워보세요."				, "Normal", "Normal");
				}
				// PopUpImage(2) is called right after image 3, again with no PopUpImageEnd in
				// between.
				if (conversationNumber == __count++)
				{
					PopUpImage(2);
					Operator_R_Chat("회피하는 동안 적의 공격과 스치게 되면 안전복의 SP가 상승합니다."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("자신있을때 해보세요.\n실패하면 따끔하겠지만요."				, "Normal", "Normal");
				}
				// This PopUpImageEnd is the last image call in this scenario; the steps after it
				// are plain lines.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("기본 사용법은 여기까지."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("나머지는 스킬들도 설명은 하겠지만 스스로 한번식 기술을 익혀보세요."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("알겠어요.\n그럼 최선을 다해볼께요!"											, "Smile", "Normal");
				}
				// The closing step calls only ConversationEnd, with no chat-off calls first.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 2 uses prefix Story_EP1_02_ and has 23 steps, 0 to 22. PopUpImage(4) is at
			// step 9, PopUpImage(5) at step 14, PopUpImageEnd at step 17, and ConversationEnd at
			// step 22. It plays no sounds.
			if(Common.gameMode == 2 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_02_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("헉헉... 싸우는거... 절대 쉬운 일이 아니구나..."	, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아직 갈 길이 멉니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("휴우... 너무 보채지 말아요.\n처음이니깐 쉽지가 않단 말이에요."		, "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("처음 기세와는 많이 다르군요.", "Normal", "Normal");		
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래도 이 안전복의 능력에 놀랐어요."												, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("정말로 컨스트럭터들과 싸울 수 있을 줄 이야...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("비홀더 인더스트리의 기술력의 증명이죠.", "Normal", "Normal");		
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("근력이 약한 여성도 얼마든지 강해질 수 있습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("더군다나 편리한 기능도 탑재되어있으니... 과학의 힘은 정말 대단하죠.", "Normal", "Normal");	
				}
				if (conversationNumber == __count++)
				{
					PopUpImage(4);
					BattleGirl_L_Chat("그런데 그 편리한 기능 중에 '자석'이라는 기술을 제대로 써보고 싶은데.", "Normal", "Normal");		
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이게 사용법이 좀 어려운 것 같아요.", "Normal", "Normal");				
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("솔직히 사용법이 어려운 것보다는 이해력이 낮으신게 문제인 것 같군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 걱정마세요. 지능이 낮으셔도 제가 잘 가르쳐드리겠습니다.", "Smile", "Normal");			
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(이 사람은 도대체 친절한거야... 친절하지 않은거야...?)", "Embarrass", "Mono");			
				}
				// Step 14 switches to image 5 without ending image 4 first.
				if (conversationNumber == __count++)
				{
					PopUpImage(5);
					Operator_R_Chat("'자석'은 적들을 한꺼번에 자석이 있는 위치로 끌어모아 오는 스킬 입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("컨스트럭터들이 모여져 있다면 훨씬 효과적으로 공격을 할 수 있겠죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("만약 '자석'을 마스터하지 못하면 앞으로 전투가 힘들어질 겁니다.", "Normal", "Normal");
				}
				// Step 17 ends the image and then sends the left line.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					BattleGirl_L_Chat("컨스트럭터들이 모여져 있으면 왠지 용기가 잘 안나서...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그것까지는 제가 책임을 질 순 없군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("어느정도는 다치는걸 각오하고 싸울 수 밖에 없습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("우선은 자석으로 적을 모으고, 과감하게 공격!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그 부분을 확실히 몸에 베이도록 해볼께요.", "Talk", "Normal");
				}
				// Step 22 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 3 uses prefix Story_EP1_03_ and has 31 steps, 0 to 30. effect_RedAlert is
			// on from step 5 to step 9. Images 6 and 7 open at steps 13 and 15, PopUpImageEnd runs
			// at step 22, and step 28 calls Chat_R_Off and plays UI_Cancel.
			if(Common.gameMode == 3 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_03_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("휴우, 엘레베이터는 다행이 작동을 하는 군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("엘레베이터가 정상 작동한다는건 시큐리티 시스템도 작동된다는 이야기 같군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("조금은 한숨 돌려도 좋겠습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("다행이에요.\n체력이 많이 떨어졌었는데.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아이반 아저씨는... 괜찮으신거겠지...?)", "Normal", "Mono");
				}
				// Step 5: the five blocks above are steps 0 to 4. SetActive(true) runs first, then
				// Enemy_BossAppear, then the Operator line.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (true);
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Enemy_BossAppear", transform);
					else
						MasterAudio.PlaySoundAndForget("Enemy_BossAppear");
					
					Operator_R_Chat("...?!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로...로리엔! 이게 무슨 소리에요!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("안전하다는 말, 취소하겠습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("헉...?", "Embarrass", "Normal");
				}
				// Step 9 turns the alarm object off and sends the line in the same call. The
				// object is active during steps 5 to 8 only.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (false);
					Operator_R_Chat("현재 컨스트럭터들이 접근 중입니다!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이정도까지 빠르게 시스템들이 해킹이 되어가다니 있을 수 없는 일인데...", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그...그럼 스킬에 대한 정보라도 빨리!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("여기까지 왔으면 이것저것 써보지 않았나요?\n이제 적응할때도 된 것 같은데 말이죠.", "Normal", "Normal");
				}
				// Step 13 opens image 6. Step 15 opens image 7 without ending it, and step 22 ends
				// the image.
				if (conversationNumber == __count++)
				{
					PopUpImage(6);
					BattleGirl_L_Chat("남일처럼 말하지말고 기술 중에 '지뢰' 스킬 설명 좀 부탁드려요!", "Embarrass", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("휴우... 어쩔수 없군요.", "Normal", "Normal");
				}
				// Step 15 calls PopUpImage(7) before its line.
				if (conversationNumber == __count++)
				{
					PopUpImage(7);
					Operator_R_Chat("'지뢰'는 말그대로 사용한 지점에 '지뢰'를 생성하고 밟으면 폭발이 일어나는 스킬입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("폭발 범위는 표시가 될것 이고 폭발시, 아군,적군 가리지 않고 데미지를 입습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("저...저도 같이 데미지를 입는다고요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그래서 '지뢰'를 설치하고 바로 '회피'를 눌러서 빠져나오면 효과적이겠죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그리고 '지뢰'와 '자석'을 컴비네이션으로 사용해보시는걸 추천합니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("좀더 효과적으로 컨스트럭터들을 상대 할 수 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아! 컨스트럭터를 끌어들이는 동시에 '지뢰'를 밟게 만드는 거군요?", "Smile", "Normal");
				}
				// Step 22 is the only PopUpImageEnd in this scenario.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("이정도 응용은 스스로 생각해보시는게 앞으로를 위해서도 좋지 않을까 생각이 드는군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그래도 비홀더 인더스트리의 공사 감독관정도라면 학력도 높으실텐데.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...현장직은 학력보다는 체력을 더 많이 봐요.", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아... 제가 실례를 했군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("앗! 컨스트럭터들이 코 앞까지 왔습니다. 통신은 이만 줄이겠습니다.", "Angry", "Shout");
				}
				// Step 28 calls Chat_R_Off first, then plays UI_Cancel, then sends a left line.
				// The right side is switched off before the remaining left-only steps 29 and 30.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");

					BattleGirl_L_Chat("(...통신이 끊어졌다.)", "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(딴 생각말고 우선 눈 앞에 닥친 일부터 생각하자!!)", "Angry", "Mono");
				}
				// Step 30 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 4 uses prefix Story_EP1_04_. Step 0 plays UI_Radio and opens image 21, and
			// step 2 ends it. Step 11 switches the right side off and plays UI_Cancel. Step 12
			// plays UI_Radio again before an Operator line. Image 8 runs from step 27 to step 35,
			// and the scenario ends at step 38.
			if(Common.gameMode ==   4)
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_04_";
				// Step 0 plays the radio sound, then PopUpImage(21), then the left line. The same
				// three-part opening appears in gameMode 21, gameMode 101, gameMode 120 and the
				// ending scenario for gameMode 14.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					PopUpImage(21);
					BattleGirl_L_Chat("(응? 모르는 채널에서 통신이...?)"	, "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("사라... 아직 무사한거니?"					, "Talk", "Normal");
				}
				// Step 2 ends image 21 before the left line, so the image is requested for steps 0
				// and 1 only.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					BattleGirl_L_Chat("아...아이반 아저씨! 괜찮으세요?"	, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("으윽... 아직까지는 괜찮다."					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("나보다 컨스트럭터들과 싸우는 너가 걱정이 되는 구나."					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("통신 관련은 전부 해킹된줄 알았는데 어떻게 연락을 하신 거에요?"	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("잘 모르겠어. 무전기에서 알람림이 울려서 확인해보니 통신이 가능한 상태로 되어있더구나."					, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("사라...!"					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Ivan_R_Chat("절대 무리는 하지말고 도저히 더 이상 앞으로 나아갈 수 없을때는 돌아와!"	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("너무 걱정하지마세요. 절대 무리하지 않을테니깐요."	, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// This line's text contains symbol characters as display text; it is passed to
					// the chat method as is.
					Ivan_R_Chat("그래, 일이 있으면 반드시 연락하...@#%#$^@$%#@"		, "Talk", "Normal");
				}
				// Step 11: Chat_R_Off runs before UI_Cancel and the left line, the same order as
				// step 28 of gameMode 3.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();			
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");

					BattleGirl_L_Chat("(통신이 끊겨버렸다! 설마 통신 방해가 다시 시작된건가?)"	, "Angry", "Normal");
				}
				// Step 12 plays UI_Radio and then Operator_R_Chat. The right side comes back
				// through a new speaker call right after the off at step 11.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					Operator_R_Chat("통신이 안되던데, 무슨 일이 있었나요?"						, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아이반 아저씨의 통신이 왔었어요."						, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("?"	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("내부에 있는 통신은 다 막혔을텐데요?"						, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아주 잠시 연결됐었어요.\n지금은 다시 끊어졌지만요."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...뭔가 이상한데...?"				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래도 목소리가 좋아보이셔서 다행이였어요."						, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("음..."						, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금의 당신에게는 솔직히 말하는게 좋겠군요."				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("예?"				, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금 제 디스플레이에는 직원들의 모든 상태가 표시되고 있습니다."						, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현재 몇명의 생존자들의 정보와 함께 당신과 아이반씨의 생체 신호도 표시되고 있습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("디스플레이 표시되는 아이반씨의 상태는 지속적으로 안 좋아지고 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("!!!"				, "Normal", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아마도... 버틸 수 있는건 10시간 이내 겠군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그...그런...!"				, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아저씨... 날 안심시킬려고...)", "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("좀더 빨리 이동해야 겠어...! 느긋하게 있을 시간이 시간이 없어!", "Angry", "Shout");
				}
				// Step 27 opens image 8 before the Operator line.
				if (conversationNumber == __count++)
				{
					PopUpImage(8);
					Operator_R_Chat("의욕이 좋군요. 그런 의미에서 '거대 스패너' 스킬을 설명해드리죠.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("무기를 거대하게 만들어서 한번에 많은 컨스트럭터들을 무찌를 수 있습니다.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(순순히 알려주는게 기쁘면서도 무서운 느낌도 드는구나...)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...제가 친절히 설명하는데 무슨 딴 생각 중 이죠?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아... 아무것도 아니에요!", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아니... 통신으로 그걸 어떻게 알 수 있는거지!?)", "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 스킬 역시 '자석'과 같이 컨스트럭터들을 끌어모아서 공격을 하면 효과적입니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'자석'으로 적을 모고 모인 적들을 향해서 내리치는 거죠.", "Talk", "Normal");
				}
				// Step 35 ends image 8 and then sends the Operator line.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("한번에 다수의 컨스트럭터를 처치하면 'MASSIVE KILL'이라는 특별 수당를 받을 수 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현장의 일은 고달프지만 그런 생명 수당같은 것이 있어서 견딜 수 있는 것일테니깐요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("알겠어요! 이제부터는 더 빨리 이동할테니깐 잘 서포트해주세요!", "Normal", "Normal");
				}
				// Step 38 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			if(Common.gameMode ==   5)
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_05_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래도 시간이 좀 지났는데 왜 시큐리티 팀은 아무런 소식이 없는거죠?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현재 내부 시큐리티 팀에서는 급하게 TF팀이 움직이고 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("휴... 그래도 뭔가를 하고 있긴 하군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("우선은 이 사건이 외부 뉴스로 퍼지지 않게 막기 위한 여러가지 방도를 마련 중입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("공사장 내부의 사람들을 구하는게 아니라 뉴스 보도를 막고 있다고?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("사람 목숨이 걸린 일을... 정말 너무 실망하게 되는 군요!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("대기업의 현실이죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("시큐리티 팀이 출동을 하여도 소식이 밖으로 안나가게 소수의 인원만 투입될 가능성이 큽니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔, 당신이 어떻게라도 빨리 시큐리티 구조대를 보내줄 수는 없나요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저에게 그런 힘이 있을리가 없잖습니까. 저 역시 일개 직원일뿐 입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(휴우... 정말 답답하군....)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(지금 생각해보면 시큐리티에 기대지 않고 자발적으로 움직이길 잘했어.)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 6 uses prefix Story_EP1_06_. Step 0 plays UI_Buy. Image 9 opens at step 23
			// and ends at step 26. ConversationEnd is at step 29.
			if(Common.gameMode ==   6)
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_06_";
				// Step 0 plays the sound first, then the left line, within the same call.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Buy", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Buy");
					
					BattleGirl_L_Chat("응? 이게 무슨 소리지?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("흠... '오버 드라이브' 스킬이 이제야 정상화 되었군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("'오버 드라이브'?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이때까지 해킹되어 있어서 사용할 수 없었는데 해킹이 풀렸네요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔이 풀어주신건가요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아뇨. 누군가가 '오버드라이브'에 대한 해킹을 중지 한 겁니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아마도 이 사건을 일으킨 범인이겠죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("범인이?!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("궁금했던 건데, 지금 이 사건을 일으킨 범인은 도대체 누구인가요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("알려드릴 수 없습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래도 이 사건에 휘말린 사람중 한명인데 최소한의 정보를 알고 싶어요!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("기밀 사항입니다.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(기밀 사항? 어느정도 범인이 누구인지 확정했다고 봐도 될 것 같아.)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신은 그저 최대한 빨리 문을 언락해서 탈출하는 것에 집중하세요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 일을 처리하는건 시큐리티 팀이지, 당신이 아닙니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그 시큐리티가 안와서 제가 이렇게까지 하는 거잖아요!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("스스로 탈출하겠다고 판단한건 당신 입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저는 그런 당신의 결정을 존중한거죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔... 그건 억지에요!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'오버 드라이브' 스킬에 대해서 설명을 하도록 하죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(...끝까지 이야기 할 생각이 없나보군.)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					PopUpImage(9);
					Operator_R_Chat("'오버드라이브' 스킬을 사용하면 안전복에 있던 에너지가 신체로 들어오게 됩니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그 상태에서는 공격력이 급격히 상승하지만 반대로 방어력은 급 하락하게 됩니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("'오버 드라이브' 상태는 해제할 수 없기때문에 자신있으면 사용하시길 바랍니다.", "Talk", "Normal");
				}
				// Step 26 ends image 9 and then sends the left line.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					BattleGirl_L_Chat("...스킬 설명 고마워요."	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하지만 이렇게 정보를 통제한다는건... 구린 것이 있다고 밖에 생각할 수 없어요." , "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마음대로 생각하세요. 상상은 자유니깐요.", "Normal", "Normal");
				}
				// Step 29 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 7 uses prefix Story_EP1_07_ and has 11 steps, 0 to 10. PopUpImage(20) is at
			// step 0 and PopUpImage(10) at step 3. This scenario has no PopUpImageEnd, so
			// ConversationEnd at step 10 is reached with the image from step 3 never explicitly
			// ended here.
			if(Common.gameMode ==   7)
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_07_";
				if (conversationNumber == __count++)
				{
					PopUpImage(20);
					Operator_R_Chat("이 근처에서 구조 요청 신호가 오고 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이 근처에서!?\n어디에 있는지 정확하게 알 수 있을까요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("시스템이 정상적으로 돌아가지 않기 때문에\n대략적으로 밖에 알 수 없습니다.", "Talk", "Normal");
				}
				// Step 3 opens image 10 without ending image 20 first.
				if (conversationNumber == __count++)
				{
					PopUpImage(10);
					Operator_R_Chat("다만 예측을 해보자면 리프트를 이용해서\n숨어있지 않을까 생각이 드는 군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("리프트?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아! 그렇지!\n리프트를 이용해서 숨어있을 수 있겠군요!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("확실한건 아니지만 메인 브릿지에서\n서성대는 것보다는 안전하겠죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("물론 구출하는 것은 당신의 선택에 달린 겁니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("어디까지나 당신의 목표는 문을 열어서 아이반과 탈출 하는 거니깐요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(그래도 같이 일하던 사람들을 무시할순 없지...!)", "Talk", "Mono");
				}
				// Step 10 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 10 comes right after 7. Values 8 and 9 have no scenario in either branch,
			// so calls with those modes do nothing. This scenario has 20 steps, 0 to 19, evenly
			// spaced, with ConversationEnd at 19. It is the first to pass Tired as the second
			// argument.
			if(Common.gameMode == 10 )
			{
				int __count = 0;
				// The prefix counts scenarios in order, not gameMode values. gameMode 10 writes
				// 08, 13 writes 09 and 14 writes 10. From there on the two sequences keep
				// diverging, for example gameMode 30 writes 20.
				scenarioNumber = "Story_EP1_08_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로..로리엔, 주변에 컨스트럭터들이 감지되나요?", "Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아직 감지되지 않습니다.\n왜 그러시죠?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그럼 여기서 조금만 쉬었다가 갈께요... 휴...", "Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...지치신건가요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("약간요...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("쉽지 않은 일이라고 생각합니다.\n사실 여기까지 온것만 해도 대단한 일이죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("헤헤... 칭찬할거면 좀더 적극적으로 해줘요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("칭찬이 이렇게 무미건조하다니.\n그렇게 말하는 것도 능력인 것 같아요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("말에 감정을 담는다고 뭔가 바뀌는건 없으니깐요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("역시 로리엔과 저는 생각이 너무 다르군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래도 제가 정말 힘들때는 진심을 담아서 칭찬 한번 해줘요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("전 그런거에 힘이 나는 타입이라서. 헤헤.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}			
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아! 아이반 아저씨의 생체 신호는 어떤가요?\n아직 괜찮으신거죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("확인해보겠습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 아직 살아계시지만 지속적으로 안좋아지고 계십니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("좋아...! 다시 힘내서 가볼까?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 얼마남지 않았습니다.\n마지막까지 방심은 금물 입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 13 uses prefix Story_EP1_09_. Step 3 switches the right side off. Step 4
			// opens image 11. Steps 5 to 15 mix Image_C_Chat lines with left lines. Step 16 calls
			// both PopUpImageEnd and Chat_C_Off.
			if(Common.gameMode == 13 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_09_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("드디어 다음 층이면 65층이야!"					, "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저는 미리 보조 제어판의 정확한 위치를 찾아놓겠습니다."	, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("알겠어요."		, "Normal", "Normal");
				}
				// Step 3 calls Chat_R_Off before the left line; the right side has no new line
				// until step 17.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("그럼 연락이 올때까지 좀 쉬고 있을까?"		, "Talk", "Normal");
				}
				// Step 4 opens image 11. The same number is used again at step 2 of gameMode 129.
				if (conversationNumber == __count++)
				{
					PopUpImage(11);
					BattleGirl_L_Chat("(응? 뉴스가 나오는 모니터가 있잖아?)"		, "Normal", "Mono");
				}
				// Step 5 is the first centre line. The centre is not switched off before the left
				// lines at steps 9 and 13, so centre and left calls interleave until step 16.
				if (conversationNumber == __count++)
				{
					Image_C_Chat("...대규모 해킹으로 인해서 공사장 전체가 점거된 장소에 나와 있습니다!");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("내부에 생존자가 얼마나 있는지도 제대로 확인이 불가능한 상황이라고 합니다.");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("공사 시스템만이 아니라 본사내의 시큐리티 시스템까지 해킹 되어 늦어지고 있는데요.");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("시스템 복구후에나 시큐리티 팀이 진입이 가능 할 것이라고 발표했습니다.");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아직도...? 대응이 너무 느리잖아!)", "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("이 해킹 사건의 용의자로 '케이트 코너'로 지목되고 있습니다.");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("용의자는 현재 이 멀티플렉스가 세워지기 전에 이곳에 거주지가 있던 사람으로.");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("전직 비홀더 인더스트리의 시큐리티 팀장으로 밝혀졌습니다.");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("뭐!? 전직 비홀더 인더스트리 시큐리티 팀장!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("멀티플렉스가 세워질때의 거주자들을 강제로 내보내는 문제로 마찰이 있었는데요.");
				}
				if (conversationNumber == __count++)
				{
					Image_C_Chat("그 문제가 제대로 해결이 안되면서 이번 사건을 일으킨 것으로 저희 보도국에서는 보고 있습니다.");
				}
				// Step 16 ends the image and the centre text before the left line, closing what
				// steps 4 and 5 opened.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Chat_C_Off();
					BattleGirl_L_Chat("도대체... 이 건물이 세워지기 전에 무슨 사건이 있었던 거지?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("위치를 파악했습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("다음 층에서 디테일한 위치를 안내하도록 하겠습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔! 지금 나가고 있는 뉴스...! 당신도 알고 있죠?",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금 건물에 있던 모든 통신은 막혔을텐데 그걸 어떻게 아시는 겁니까?", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("우연찮게 하나의 모니터에서 뉴스가 나오는걸 봤어요.", "Normal",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("전직 비홀더 인더스트리의 시큐리티 팀장?\n거주자들을 강제로 내보내?",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("도대체 무슨 일이 벌어지고 있는 거에요?!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...당신과는 상관없습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("앵무새처럼 매번 똑같은 이야기!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("동료들이 죽어나가고 저 역시도 언제 죽을지 모르는 상황이에요!",  "Tire", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이게 왜 저랑 상관이 없다는 거냐구요!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신이 알아서 어떻게 하겠다는 거죠?",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신이 안다고 바뀌는게 있습니까?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...!",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("내가 할 일은 당신과 남은 인원을 무사히 탈출시키는 것.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신이 할 일은 강제로 문을 열어서 인부들과 같이 탈출 시키는 것.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그 이상은 서로 알 필요 없습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그렇지 않나요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이번에는 그런 식으로 넘어갈 수 없어요!\n말해줘요! 로리엔!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...아이반의 생체 신호가 얼마나 약해졌는지 알고 싶은건가요?",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(칫...! 아이반 아저씨의 생명으로 협박을 하는건가...!)",  "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔, 사건은 이미 커졌어요.\n그런 식으로 막아봤자 소용없을거에요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그건 본부에서 결정합니다.\n통신을 잠시 끊겠습니다.",  "Normal", "Normal");
				}
				// This scenario ends with ConversationEnd alone.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 14 has six steps, 0 to 5. Chat_R_Off is at step 4 and ConversationEnd at
			// step 5. This gameMode also has an ending scenario further down, which is used only
			// when startEndConversation is set and startConversation is not.
			if(Common.gameMode == 14 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_10_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("드디어 도착했군요."							, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이곳의 마지막 룸에서 보조 제어판을 확인했습니다."				, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...행운을 빕니다."					, "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...로리엔"			, "Smile", "Normal");
				}
				// Step 4 switches the right side off before the final left line.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("그래... 우선은 탈출만 생각하자.\n마지막 룸이라고 했지!?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 15 has 12 steps, 0 to 11. Steps 9 and 10 each call Chat_R_Off before a left
			// line, so a call at either step switches the right side off. ConversationEnd is at
			// step 11.
			if(Common.gameMode == 15 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_11_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...사라...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신에게 아이반에 관한 이야기를 못한건 미안하게 생각합니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 이야기를 해봤자 아무런 도움이..", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그만!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이 사건에 대해서 아무 것도 말 안한 건 별 신경도 쓰지 않아요.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하지만 아이반 아저씨의 일은... 도저히 참을 수 없어!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...그럼 도움이 필요하실때 호출 하십시오.", "Talk", "Normal");
				}
				// Step 9 passes Normal as the third argument with a parenthesised line.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("(더이상 로리엔을 믿을 수 없어.)", "Normal", "Normal");
				}
				// Step 10 repeats the right-side off, so starting the scenario at step 10 still
				// switches that side off.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("(이젠... 정말로 나 혼자인건가...?)", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 16 introduces Kate_Cap_R_Chat on the right. Its last line, at step 18, is
			// preceded by Chat_R_Off, and ConversationEnd is at step 19.
			if(Common.gameMode == 16 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_12_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아이반 아저씨가 죽었고 이제 그냥 나혼자 탈출하면 되는걸까...?)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(나는 케이트를 만나서 무슨 이야기를 해야할까...?)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(진실? 이 사건의 내막...? 그걸 안다고 뭐가 변할까?)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔 말이 맞아...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("지금 내가 할 수 있는거라곤 내 몸 하나 간수하는 것 뿐이야...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// First use of Kate_Cap_R_Chat; it takes the same three arguments as the other
					// speaker methods.
					Kate_Cap_R_Chat("어디서 거짓말쟁이 로리엔의 이름이 들리는 걸?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트!!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("아직 목적 지점까지는 한참 멀었는데, 멍하니 뭘하고 있는거야?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...", "Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("나에게 묻고 싶은게 많지 않아?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...넌 왜 나를 만나려고 하는 거지?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("겨우 나같은 일반인 한명에게 뭘 말하고 싶은거야?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("당신뿐만이 아니야.\n많은 사람들에게 알려주고 싶은거야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("무슨 일이 벌어졌는지 말야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그렇다면 저 앞에 나와있는 취재진들에게 마이크 들고 이야기 하라고!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("후후. 역시 아무 것도 모르는 구나?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("우리 자세한 이야기는 만나서 해. 빨리 와.", "Normal", "Normal");
				}
				// Step 18 switches the right side off before the closing left line.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("(칫...! 잘난체 말라고!)", "Tired", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 19 uses Kate_Cap_L_Chat on the left while Operator_R_Chat speaks on the
			// right. Steps 9 to 11 play explosion sounds. Step 12 switches the right side off and
			// plays two sounds. The left side then returns to BattleGirl_L_Chat.
			if(Common.gameMode == 19 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_13_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이쪽 길 끝에 엘레베이터가 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그걸 타고 이동하는게...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라, 저는 정말 당신을 돕기 위해서...!!", "Angry", "Normal");
				}
				// Step 4 is the first left-side line in this scenario that is not
				// BattleGirl_L_Chat. The left speaker method is chosen per step, the same as the
				// right.
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("로리엔, 사라를 괴롭히지 말라고.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("너의 거짓말에 상처받아서 대화하고 싶어하지 않잖아.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("케이트! 너가 끼어들 일이 아니야!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("...넌 정말 얼굴이 두껍구나.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("그 뻔뻔한 얼굴이 일그러지도록 선물을 보냈어.", "Smile", "Normal");
				}
				// Step 9 plays Explosion_3 and shakes with 0.2 before the line.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_3", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_3");
					shake.ShakingStart(0.2f);
					Operator_R_Chat("!?", "Normal", "Normal");
				}
				// Step 10 plays Explosion_2 with the same shake.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_2", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_2");
					shake.ShakingStart(0.2f);
					Operator_R_Chat("!!!!!", "Angry", "Shout");
				}
				// Step 11 plays Explosion_2 again but with no shake. Each step sets its own
				// effects, and nothing carries over from the one before.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_2", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_2");
					Operator_R_Chat("뭐...뭐야!!", "Angry", "Shout");
				}
				// Step 12 calls Chat_R_Off, then plays Hit_Mine and UI_Cancel, then sends the left
				// line. Both sounds take the same 3D-or-2D branch, because each checks
				// Option_3DSound on its own.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Hit_Mine", transform);
					else
						MasterAudio.PlaySoundAndForget("Hit_Mine");
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");
					
					BattleGirl_L_Chat("로...로리엔!! 무슨 일이에요!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("영 거슬려. 시큐리티 팀.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아무런 대답이 없어. 통신이 끊어진 건가...!?)", "Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("설마...! 죽건 아니겠지!?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그건 로리엔의 생존력에 달렸겠지? 후후", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("너도 귀찮게 말걸어오는게 싫었잖아?\n나는 널 도와준거야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("닥쳐!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔!! 응답해요!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그쪽은 이제 신경끄라니깐. 이제 우리 둘뿐이야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("하고 싶은 말이 있으면 만나서 하자고.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트!!!", "Angry", "Shout");
				}
				// Step 30 ends the scenario.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 20 has six steps, 0 to 5. Every line goes through BattleGirl_L_Chat, so no
			// right-side method is called in this scenario.
			if(Common.gameMode == 20 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_14_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(다시 로리엔에게 통신을 넣어볼까?)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔? 들려요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아무런 응답이 없어...)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(혹시 정말로... 무슨 사고라도 난건 아니겠지?)", "Tired", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 21 opens with UI_Radio and image 21. It ends the image at step 3, where
			// HammerGirl_R_Chat first speaks. Step 18 switches the right side off and plays
			// UI_Cancel. ConversationEnd is at step 21.
			if(Common.gameMode == 21 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_15_";
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");

					PopUpImage(21);
					BattleGirl_L_Chat("(응? 이 처음보는 회선으로 연락이 왔는데...?)"	, "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("설마 로리엔이?"					, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔!!"					, "Angry", "Shout");
				}
				// Step 3 ends image 21 before the first HammerGirl_R_Chat line.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					HammerGirl_R_Chat("귀청 떨어지겠네!\n조용히 대답해도 된다고!", "Embarrass", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(로리엔이 아니잖아?)"	, "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("누구시죠!? 어떻게 통신 해킹이 된 상태에서...!"	, "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_R_Chat("에헴! 이정도 해킹을 푸는건 나에게 문제도 아니지!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_R_Chat("조금 있으면 도착하니깐 상황 이야기 좀 들려 줄 수 있어?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(서...설마!? 시큐리티 팀이 드디어!?)"	, "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("한명이 현재 전체를 해킹해서 점령하고 있어요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아직 구석에서 숨어있는 인부들도 다수 되는걸로 보입니다!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_R_Chat("정보 고마워!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("시큐리티 팀이 지금이라도 움직여 주시니 다행이네요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔과 통신중에 시큐리티 팀 내부에서 사고가 나는 소리가 나서 걱정했어요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_R_Chat("난 시큐리티 팀 아니야.\n나 혼자 단독으로 움직이고 있어.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("예?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_R_Chat("이만 바빠서 통신 종료!\n나중에 보자고!", "Smile", "Shout");
				}
				// Step 18: Chat_R_Off, then UI_Cancel, then the left line. This is the same
				// closing pattern as step 28 of gameMode 3.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");

					BattleGirl_L_Chat("단독으로 움직인다니?", "Normal", "Normal");
				}	
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("역시... 시큐리티 팀은 공격을 받은건가?", "Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(제발 로리엔... 무사해야해...!)", "Tired", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 23 uses prefix Story_EP1_16_. Only BattleGirl_L_Chat and Operator_R_Chat
			// speak. There are no sounds, images or off calls before ConversationEnd.
			if(Common.gameMode == 23 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_16_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아직도 로리엔과 연결이 안되고 있어...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(그쪽 상황을 전혀 알수 없으니 너무 답답해...!)", "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("휴... 겨우 연결이 되었군요.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔!!", "Smile", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("죄송합니다. 갑작스럽게 통신을 연결해서...",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("제가 얼마나 걱정했는데요! 다친 곳은 없는 거죠!?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("다행이 다친 곳은 없습니다.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...그런데 저에게 화가나 계셨던 것 아니였나요?", "Normal",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...더이상 사람을 잃는건 싫어요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그런건 경험은 아이반 아저씨로 충분하니깐요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...그땐 정말로 죄송했습니다...",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("다만 지금부터 더이상 절 속이지 말아주세요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("마지막으로 당신을 믿겠어요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("알겠습니다. 약속드리겠습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이때까지 회사의 보안망안이라 문제였습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("회사의 방침에 거스르는 말을 하면 감시를 통해 바로 제재가 들어오니깐요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 케이트에 의해서 시큐리티 팀이 박살이 난 지금...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("더이상 신경쓰지 않아도 되겠죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("시큐리티팀이 박살?\n역시 그때 들린 소리는...!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 컨스트럭터들이 여기까지 몰려왔었습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("많은 동료들이 죽었고... 다행이 저는 살아남을 수 있었습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("조금은... 당신의 처지를 이해하게 되었는지 모르겠군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...살아남아서 다행이에요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그럼 지금은 어디서 통신을 하고 있는 거죠?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("시큐리티 팀 건물 내부의 세이프티 룸안 입니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("룸안의 느려터진 컴퓨터로 공사장 내부로 진입하다보니 통신이 늦었습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("왜 아직 밖으로 도망치지 않고 시큐리티 팀 건물안에 있는 거에요!?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("위험하잖아요!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현재 해킹된 시스템을 뚫고 당신과 이야기를 할려면 여기 시설이 필요합니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당신을... 그곳에서 탈출 시키는게 제 업무이니깐요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...정말 못말리는 사람이군요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현재는 통신망만 겨우 구축을 한거라 지원을 못합니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("좀더 자세한 이야기는 시스템 구축을 더 한 다음에 하죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 얼마남지 않았어요.\n케이트가 이제 근처에 있습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("좋았어...! 계속 올라가볼까!?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 25 puts Kate_Cap_L_Chat on the left and later calls Chat_L_Off before an
			// Operator line. It then calls Chat_R_Off at two consecutive steps before the final
			// left lines.
			if(Common.gameMode == 25 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_17_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔! 복구는 끝났나요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 대충은 마무리 되어갑니다.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("곧 다시 서포트를 할 수 있을 것 같습니다.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("뭐야~ 로리엔이 돌아왔잖아.\n용케도 살아남았네?","Smile",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 그만 끝내.\n이 이상 일이 커지면 정말로 겉잡을 수 없어져.", "Angry",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("재밌는 말을 하네.\n이미 일은 커졌어.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("충분하지 못하지만 보상도 이루어졌고...",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("닥쳐!!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("내가 모를 것 같아...?\n비홀더뿐만 아니라... 너도 용서할 수 없어!!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("이 거짓말쟁이!!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...!!!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("너... 설마...", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("흥...!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("사라! 로리엔의 말은 안믿는게 좋을거야!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_L_Chat("언제 너의 뒤통수를 칠 지 모르니깐!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Chat_L_Off();
					Operator_R_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("예..예!?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("복구를 좀더 하고 돌아오겠습니다.\n잠시 자리를 비우겠습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Chat_R_Off appears here and in the next block. Each block is reached
					// separately, so either step on its own switches the right side off.
					Chat_R_Off();
					BattleGirl_L_Chat("(...)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("(도대체 둘 사이에... 무슨 일이 있었던 거지?)", "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 26 is a long exchange between two speakers, with no sounds, images or
			// effects. It passes Sad as the second argument on several Operator lines, and ends
			// with ConversationEnd.
			if(Common.gameMode == 26 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_18_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 무슨 일이시죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔은 케이트가 왜 이런 일을 벌였는지 알고 있는 거죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...예. 어느정도는.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("후우...",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("좀 긴 이야기가 될 것 같은데 괜찮은가요?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("주변에 컨스트럭터들만 없으면 괜찮아요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 멀티플렉스가 세워지기 전에 이 곳은 제 3지구의 평범한 지역이였습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("잘 사는 곳은 아니였지만 조용하고 좋은 곳이였죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이곳에 바로 케이트의 집이 있었습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("케이트는 당시 비홀더 시큐리티 팀장이였고 내부 소식으로 어떤 이야기를 듣게 되었습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("바로 자신이 사는 제 3지구 전체를 멀티플렉스로 만든다는 것이였죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("정부에서는 멀티플렉스를 지역 발전이라는 이름으로 강제 철거까지 허가를 줬습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("말그대로 제3지구의 모든 사람들이 길거리에서 쫓겨나게 될 예정이였던 거죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("강제철거라니? 지금같은 시대에 그런 것이 될리가...!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("충분합니다. 결국 뉴스 매체만 잘 막으면 일반인들은 알 수가 없습니다.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...그럴수가!", "Angry", "Normal");
				}	
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("회사에서는 시큐리티팀 팀장이였던 케이트의 집에는 혜택을 주기로 했지만...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("자신만 살아남는 협상에 넘어가지 않았습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제 3지구의 사람들에게 이 비밀을 이야기했고 주민들은 분노를 하게 되었죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당연히 그 즉시 케이트는 시큐리티 팀에서 해고를 당하게 됩니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("모두를 위해서 회사에 반기를 든거군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그리곤 제 3지구의 모든 주민들이 데모를 시작하였습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("자신들의 보금자리를 지키기 위해서 였죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 비홀더는 과격 시위라 딱지를 붙이고 폭력적으로 진압하기 시작했습니다.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...이 과정에서...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("케이트의 부모님이 돌아가시게 됩니다...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("!!!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("물론 당연히 뉴스로는 전혀 나가지 않았습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("뉴스는 커녕 저는 내부에 있으면서도 전혀 듣지 못했어요...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그런데 아무리 솔직해지기로 했지만 이정도의 기밀을 이야기 해도 되나요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저도 더이상 이 상태로 뻔뻔하게 회사에 계속 남을 생각 없습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이 사건에는 저도 책임이 있습니다...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("당시 저는 그녀를 돕기로 약속을 했었습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("내부에서 비홀더의 움직임을 감시하고 정보를 넘기기로 했죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(...로리엔답지 않게 좋은 일을...)", "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제 이야기 똑바로 듣고 있는건가요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아! 예! 당연하죠!", "Talk", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그런 약속을 할 정도로 친한 사이였군요?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("꽤... 오래된 친구였죠.", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 비홀더는 저와 케이트의 관계를 눈치채고 있었습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그리고는 저에게 거부할 수 없는 금액을 제시했습니다.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("설마...! 로리엔...?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("알아요...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만... 너무 큰 액수였어요.", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("부모님이 돌아가신 이후에도 케이트는 회사와 싸웠지만...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저의 거짓 정보에 속아서 매번 실패했습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("시위 장소, 보도 해줄 방송국... 전부 제가 비홀더에 알렸기 때문이죠.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔... 정말 최악이였군요.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...그렇게 말씀하셔도 할 말이 없군요.", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금까지 케이트가 저에게 한 말들을 생각해보면...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제가 거짓 정보를 흘린걸 알게 되었나 보군요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("영원한 거짓말이란건 없으니깐요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("후회하고 있습니다.\n...물론 너무 늦은 것 같지만.", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트가 겪은 일들은 제가 다 이해할 순 없지만 이런 사건을 일으킬만 했네요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("부모님의 죽음, 믿어던 친구에게 배신까지...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...로리엔?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트는 저에게 할 말이 있다고 했지만 저는 그녀에게 아무 할 말도 없었어요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔의 말대로 제가 진실을 알게 되어도 할 수 있는게 없다는 걸 깨달았거든요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하지만 이제야 겨우 케이트를 만나야 할 이유가 생겼어요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금의 그녀에겐 어떤 말을 해도 통하지 않을 겁니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그럴거였으면 이런 일을 벌리지도 않았겠죠.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("벌어진 일은 제쳐두고 중요한건 앞으로의 일이라고 생각해요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그리고 앞으로의 일에 대한 선택 역시 케이트의 선택이겠죠.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하지만... 옆에 아무도 없는 상태에서 하는 선택이 아니라.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("적어도 어떤 선택을 하는지 지켜봐주고 싶어요.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("후후, 역시 재밌는 사람이군요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("좋습니다!\n우리가 할 수 있는걸 해보죠!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 29 alternates Kate_Cap_R_Chat on the right with Operator_L_Chat on the
			// left, then switches the right side off with UI_Cancel. It ends on Operator_R_Chat
			// and left lines.
			if(Common.gameMode == 29 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_19_";
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("휴우, 이제 다음 층이군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("정말 이정도까지 해낼 줄은 몰랐군요.\n감탄했습니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하지만 이 앞에 케이트가 있다고 생각하면 마냥 기뻐할 순 없네요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("와~ 이제 둘이 완전 사이가 좋아졌네?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("로리엔이 이번에는 어떤 말로 순진한 사라를 속였을까?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔은 이 모든걸 솔직하게 말해줬어요.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("아까 둘이 나눈 이야기는 다 들어.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("내가 없는 자리에서 잘도 내 이야기를 주절대더군.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("로리엔의 말대로라면 목숨을 걸고 세이프티 존에서 당신을 서포트 하는거군?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("사라... 생각해봤어?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("지금 로리엔이 정말 당신에게 사실을 말하는 걸까?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("뭐?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("사실은 내가 보낸 컨스트럭터들은 다 처치했고 연기하는 것 일수도 있잖아?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("자신은 안전한 모니터 너머로 사라가 고생하는걸 지켜보겠지.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그리고 나와 사라가 접촉하는 순간...!!",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("무슨 일을 꾸밀 수도 있고 말이야.",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("충분히 그럴만한 사람이거든.\n로리엔이라는 사람은.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Operator_L_Chat puts the operator on the left while the right side still
					// holds Kate_Cap_R_Chat lines; the side is fixed by which method is called,
					// not by who speaks.
					Operator_L_Chat("케이트... 너에게 정말로 사과하고 싶어...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("닥치라고 했어. 로리엔.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("......", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("당신 말이 맞아.\n지금도 절 속이고 있을지 모르지.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그럼 어서 로리엔의 통신 따위는 무시하고 나와...",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그런다고 해서 당신을 믿을 수 있는 건 아니야.",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("당신을 직접 만나서 당신이 어떤 사람인지 알고 싶어.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("기다려. 케이트.\n이제 곧 도착이니깐.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그리고 그때 결정하는 거야.\n당신도 나도.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("...좋아. 직접 대면하길 기다리고 있겠어.", "Talk", "Normal");
				}
				// Chat_R_Off, then UI_Cancel, then the left line, the same closing order as in
				// gameMode 21.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");

					BattleGirl_L_Chat("(통신이 끊겼다.)", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...이 이야기의 끝은 어떻게 될까요?",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("우리가 끝을 내야 해요.",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("다른 사람이 아닌 우리가...!!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// gameMode 30 has 79 steps, 0 to 78. Step 44 switches the right speaker from
			// Kate_Cap_R_Chat to Kate_R_Chat. Steps 60 to 78 carry a dense run of effects: damage
			// on at 60 and off at 61, alarm on at 62 and again at 71, and alarm off at 78 together
			// with ConversationEnd. Image 12 opens at 50 and image 13 at 62, and PopUpImageEnd
			// runs at 70.
			if(Common.gameMode == 30 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_20_";
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("드디어 이렇게 만나게 되었군.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("만나고 싶었어. 케이트.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("나 역시.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("여기 인부들을 해쳐봤자 당신에게 무슨 이득이 있지?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("당신이 증오하는건 비홀더 인더스트리잖아!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("원하던 대로 내가 왔으니 인부들은 더이상 괴롭히지마!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("아직도 모르는 군.\n인부들을 공격한건 내가 아니야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("나도 인부들에게는 관심 없어.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("무슨 소리야?\n당신이 컨스트럭터들을 이용해서...", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("내가 조종하던 컨스트럭터들은 인부들을 밖으로 내쫓기만 했어.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("하지만 내가 미쳐 해킹하지 못한 절반은 인부들을 공격하고 죽이기 시작했지.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("너가 아니라면 도대체 누가 그랬다는 거야!?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("당연하잖아?\n비홀더 인더스트리지.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("!!!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("비홀더는 이미 이 사건을 완전히 묻어버리기로 결정한 것 같더군.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("자기쪽 사람들을 희생시켜서라도 말야.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("그럴수가...!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("확인을 위해서 잠시 자리를 비우겠습니다...!",  "Angry", "Normal");
				}
				// Step 18 calls Chat_L_Off before a right line, after the Operator_L_Chat lines at
				// steps 16 and 17.
				if (conversationNumber == __count++)
				{
					Chat_L_Off();
					Kate_Cap_R_Chat("마음대로 확인해봐.\n이제 현실을 깨닫겠지.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("이미 방금 전까지만 있던 뉴스 보도국들도 돌아가기 시작했어.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("이제 여기 있는 세명만 정리되면...\n이 촌극은 끝나는 거지.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그럼 여기까지 오는 동안 만난 컨스트럭터들은...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("당연히 비홀더 인더스트리쪽에서는 너와 내가 만나는게 탐탁치 않겠지.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("진실을 알게 되면 곤란하니깐!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("왜 아까 기자들이 있을때 이런 사실을 이야기 하지 않았어?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그랬으면 당신의 목적을 이룰 수 있었을 건데!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("기자들이 온걸 확인하고 통신을 연결할려고 했지만 이미 손을 쓴 후 더군.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("...공사장내부에서 밖으로 통신이 나가지 못하게 막혀있었어.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그리고 안에서는 컨스트럭터들이 날 죽일려고 안달이였고...", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그러던 와중에 널 발견하게 된거지.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("너라면 이곳에서 살아 나갈 수 있을거라는고 생각됐어.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("살아나간다니...!?", "Talk", "Normal");
				}
				// Step 33 brings Operator_L_Chat back on the left, which was switched off at step
				// 18, simply by calling it again.
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("사라!! 케이트의 말이 사실 입니다...!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("현장 영상에서 인부들을 공격한 컨스트럭터 ID가 비홀더와 연결되어 있습니다!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트의 말이 사실이라니...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("지금 내가 너에게 거짓말 해서 얻는건 없어.\n다 진실이야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("케이트...! 같이 나가자!\n나도 이번엔 제대로 도울테니깐!!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("시끄러워. 로리엔.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("널 믿을 바에는 그냥 이곳에서 스스로 목숨을 끊겠어.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그래, 같이 나가서 뉴스든 뭐든 이 사실을 알리는 거야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔을 못믿겠으면 나라도 믿어봐!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("...늦었어.", "Talk", "Normal");
				}
				// Step 44 is the first Kate_R_Chat line. Earlier right lines here use
				// Kate_Cap_R_Chat, and from this step on only Kate_R_Chat is used for that
				// speaker.
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("난 이미 한계야...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("이런 혹을 달고 탈출할 수 있을 거라곤 생각 안하겠지?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...!!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("비홀더의 컨스트럭터들과 전투를 벌리다가 치명상을 입고 말았어.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("덕분에 내가 해킹한 컨스트럭터들도 이제 전부 박살났고 말야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그렇게 위험한데 왜 무리해서 여기까지 온거야!?", "Normal", "Normal");
				}
				// Step 50 opens image 12, which stays requested until PopUpImageEnd at step 70.
				// Image 13 is opened at step 62 without image 12 being ended first.
				if (conversationNumber == __count++)
				{
					PopUpImage(12);
					Kate_R_Chat("너를 만나기 위해서.\n너에게 이 메모리 카드를 주기 위해서.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이건?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("여기서 탈출한다면 꼭 이걸 기자들에게 뿌려줘.\n비홀더의 모든 비리를 담아놨어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("나와 처음만난 너가 부탁을 들어주지 않을거란 생각도 했지만...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("이제 정말로 너밖에 없어...\n너밖에...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("믿어줘. 이걸 꼭... 세상에 알리겠어!!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("고마워...\n여기까지 버틴 보람이 있었어.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("자, 여기있어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("응...!!", "Normal", "Normal");
				}
				// Step 60 turns effect_Damage on and shakes with 0.3, the largest value used in
				// this branch outside gameMode 115, before playing Shot_EMP_01. Step 61 turns
				// effect_Damage off, so it is active for this one step.
				if (conversationNumber == __count++)
				{
					
					effect_Damage.SetActive (true);
					shake.ShakingStart(0.3f);
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Shot_EMP_01", transform);
					else
						MasterAudio.PlaySoundAndForget("Shot_EMP_01");
						
					Kate_R_Chat("아아악!!", "Angry", "Normal");
				}
				// Step 61 deactivates the damage object before the left line.
				if (conversationNumber == __count++)
				{
					effect_Damage.SetActive (false);
					BattleGirl_L_Chat("도대체!? 이 스파크는 뭐지!?", "Tired", "Normal");
				}
				// Step 62 calls SetActive(false) on the chat_R and chat_L fields directly rather
				// than through Chat_R_Off or Chat_L_Off. It then turns the alarm on, opens image
				// 13, plays Skill_Shield and sends a centre line. A change made inside Chat_R_Off
				// or Chat_L_Off therefore does not apply to this step.
				if (conversationNumber == __count++)
				{
					chat_R.SetActive (false);
					chat_L.SetActive (false);
					effect_RedAlert.SetActive (true);
					PopUpImage(13);
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Skill_Shield", transform);
					else
						MasterAudio.PlaySoundAndForget("Skill_Shield");
					
					Image_C_Chat("...>>시스템 접근 완료<<...");
				}
				// Step 63 plays Con_CPU and replaces the centre line; the side panels stay in the
				// state step 62 left them.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Con_CPU", transform);
					else
						MasterAudio.PlaySoundAndForget("Con_CPU");
					
					Image_C_Chat(">>매체 데이터에 접근 시도<<");
				}
				// Step 64 calls Chat_C_Off before the Operator line, ending the centre text from
				// steps 62 and 63.
				if (conversationNumber == __count++)
				{
					Chat_C_Off();
					Operator_R_Chat("이...이건!! 비홀더측에서 걸어온 해킹입니다!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("뭐라고!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("케이트와 접촉시에 안전복이 자동으로 해킹을 시도하는 함정이에요!!", "Angry", "Shout");
				}
				// Step 67 deactivates chat_R and chat_L directly again before another centre line.
				// Step 68 calls Chat_C_Off before Kate_R_Chat.
				if (conversationNumber == __count++)
				{
					chat_R.SetActive (false);
					chat_L.SetActive (false);
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Con_CPU", transform);
					else
						MasterAudio.PlaySoundAndForget("Con_CPU");
					
					Image_C_Chat(">>메모리 카드 내용 포맷 완료<<");
				}
				if (conversationNumber == __count++)
				{
					Chat_C_Off();
					Kate_R_Chat("안돼...!!! 안돼!!!!!!", "Cry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔! 막을 수 없어요!?", "Angry", "Shout");
				}
				// Step 70 is the only PopUpImageEnd in this scenario and covers the images opened
				// at steps 50 and 62.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("바...방법이 없습니다!!", "Sad", "Shout");
				}
				// Step 71 sets effect_RedAlert active again, though step 62 already did and
				// nothing has deactivated it since. SetActive(true) on an already active object
				// changes nothing, so the only off is at step 78.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (true);
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Enemy_BossAppear", transform);
					else
						MasterAudio.PlaySoundAndForget("Enemy_BossAppear");
					Operator_R_Chat("...!!!", "Normal", "Angry");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("다수의 컨스트럭터들이 접근 중입니다!!!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("으아아아아아아아아아아아악!!!", "Cry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트? 케이트!!!", "Angry", "Shout");
				}
				// Step 75 switches the right side off before a left line; the right side is used
				// again at step 77.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					BattleGirl_L_Chat("(젠장! 기절해버렸어!!)", "Tired", "Mono");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔!! 전투 준비할께요!\n서포트 부탁해요!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라!!!", "Sad", "Shout");
				}
				// Step 78 turns the alarm off and then calls ConversationEnd. This is the one
				// place in the scenario where the object is deactivated.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (false);
					ConversationEnd();
				}
			}
			// gameMode values jump from 30 to 101, and the prefix switches to Story_EP2_. From
			// here HammerGirl_L_Chat is the usual left speaker. Values 31 to 100 have no scenario
			// and run nothing. This scenario has 44 steps, 0 to 43.
			if(Common.gameMode ==   101)
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_01_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("휴~ 잠입 성공!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("저 좁은 통로로 정말 들어올 수 있을 줄 몰랐는데 들어오긴 했네.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("의욕적으로 들어온 건 좋은데... 범인의 위치가 정확하지 않은게 문제란 말이야.", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아까 연락된 그 친구도 다시 연락도 안되고...끙...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("묘하게 조용한게 상황이 종료 된건 아니겠지!?", "Serious", "Normal");
				}
				// Step 5 plays UI_Radio and opens image 21; step 7 ends it before the first
				// Operator line.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					PopUpImage(21);
					HammerGirl_L_Chat("(응? 불특정 채널로 통신이 돌아다니고 있잖아?)" , "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("(한번 들어볼까?)"	, "Serious", "Mono");
				}
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("혹시나 아직 공사장 내부에 계신 분이 있으신가요!?",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제발...! 누구든지 통신이 되는 사람이 없으세요!!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("(뭔가를 아는 것 같은데 연결해보자.)"		, "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					// This step passes Serioud as the second argument, which goes to
					// HammerGirl_L_Chat unchanged.
					HammerGirl_L_Chat("이봐, 당신 누구지?",  "Serioud", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("!?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아직 내부에 살아있는 사람이 있었군요!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("나는 막 이곳에 들어온 참이야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("뭔가 조용한게 점거고 테러범이고 이미 다 끝난거 아니야?", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아닙니다...!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아직도 인부들 공격 당하고 있고 제 동료들도 구출을 기다리고 있습니다!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그래~?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("(좋~~았어! 아직 내가 활약할 찬스가 남았네!)",  "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("헴헴!! 정보 고마워.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 간단하게 통성명이나 할까?",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("나는 마리 루시라고 해.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저는 비홀더 시큐리티 담당 로리엔이라고 합니다.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("오호~ 비홀더쪽 담당자시구나.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 위에 있는 동료분들도 혹시 테러 진압중에 다친 동료들인건가?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...예...!예! 그렇습니다.",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(우선은 어떤 사람인지 모르기때문에 있었던 일은 비밀로 해야겠어.)",   "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(특히 케이트의 이야기는 말해선 안되겠지.)",  "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("좋았어.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내가 다 해결할테니 나만 믿어!",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("감사합니다! 하지만 혼자서는 아무래도 힘드실텐데...",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("걱정마! 내가 입고 있는 이 안전복이라면 이정도 일쯤이야~",  "Normal", "Normal");
				}
				// Step 32 opens image 14, the same number as step 81 of gameMode -1. Step 35
				// switches to image 15, and step 38 ends it.
				if (conversationNumber == __count++)
				{
					PopUpImage(14);
					HammerGirl_L_Chat("이 안전복은 '리모트 봇'이라는 봇을 즉시 조립해 낼 수 있는 안전복이야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("'리모트봇'이 같이 싸워주기 때문에 무리해서 싸울 필요도 없어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(엄청 신이 나서 설명을 하고 있군...)",  "Embarrass", "Mono");
				}
				// Step 35 calls PopUpImage(15) without ending image 14.
				if (conversationNumber == __count++)
				{
					PopUpImage(15);
					HammerGirl_L_Chat("그리고 다시 한번 <리모트봇> 스킬을 누르면 자폭 시킬 수도 있어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 리모트봇의 폭파 범위안의 컨스트럭터들이 펑!!", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("어때? 멋지지?", "Smile", "Normal");
				}
				// Step 38 ends the image before the Operator line.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Operator_R_Chat("처음 보는 타입의 안전복이군요. 봇을 만들고 자폭이라니?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("히히~ 자세한건 비밀! 아무튼 당신이 걱정할 필요는 없어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 길을 안내해줄 수 있어?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("여긴 길이 복잡해서 말야.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예! 제가 안내하도록 하겠습니다!", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 102 has 17 steps, 0 to 16. Step 3 plays Skill_Shield, turns
			// effect_DoorHacking on and opens image 17. Step 5 turns the effect off, and step 12
			// ends the image.
			if(Common.gameMode ==   102)
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_02_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("리모트봇의 성능이 상당하군요. 정말 똑똑한 AI를 개발하셨습니다.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 그것만으로는 마리가 안전하다고는 할 수 없습니다.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그것만 있는 줄 알아? 이 안전복을 우습게 보지말라고.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					
					// The sound plays before the effect object is activated, within the same step.
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Skill_Shield", transform);
					else
						MasterAudio.PlaySoundAndForget("Skill_Shield");
						
					effect_DoorHacking.SetActive (true);
					PopUpImage(17);
					HammerGirl_L_Chat("짠! 이 <보호막> 스킬을 통해서 발사체 공격을 방어할 수 있어!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이 <보호막> 안이나 뒤에서 싸우면 안전하단 말씀이야.",  "Normal", "Normal");
					
				}
				// Step 5 deactivates effect_DoorHacking, so it is active for steps 3 and 4.
				if (conversationNumber == __count++)
				{
					effect_DoorHacking.SetActive (false);
					Operator_R_Chat("이건... 정말 단단해보이는군요. 놀랍습니다!",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이히히히~ 대단하지?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("발사체를 사용하는 적들이 많은 경우에는 정말 효과적일 것 같습니다.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("다만 근접 공격을 하는 적들은 방어 할 수 없는게 단점이야.", "Serious", "Normal");
				}
				// Step 12 ends image 17, opened at step 3.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					HammerGirl_L_Chat("아직 거기까지는 연구를 못했거든.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그건 정말 아쉽군요. 가능했다면 정말 안전할 수 있었는데 말입니다.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("한번에 너무 많은 기능이 넣으면 과부하가 일어날 수 도 있어.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("하지만 마리의 개선 사항 메모장에는\n적어두도록 할께.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 103 is two speakers only, with no sounds, images or effects, and ends with
			// ConversationEnd.
			if(Common.gameMode == 103 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_03_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이렇게 컨스트럭터들이 많아서야 리모트봇이 많이 필요하겠는걸?", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("안전복이 정말 재밌는 타입이군요.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아무리 생각해도 이런 타입은 처음인데 어떻게 제작하셨나요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("어허! 다른 회사 사람에게 기밀을 노출할 수 없지!", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("비밀이라면 어쩔 수 없죠.", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("자세한건 말 못하지만 아직 이 안전복은 시제품이거든.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("출시할때는 펑! 하고 이슈가 되면 좋겠다라고 생각하고 있었는데!",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그때! 이 사건 뉴스를 보고 번뜩했어!",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내가 이 안전복을 입고 이 테러를 진압하면 분명히 이 안전복이 유명세를 탈거라고!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("분명 이만한 홍보가 없을거야!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아니...! 그런 이유로?!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("잉? 왜 그래?",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("컨스트럭터들은 당신이 생각하는 것 만큼 만만하지 않습니다!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("자칫 하다간 당신의 목숨이...!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이 안전복의 우수성은 당신도 보고 있잖아. 걱정하지마.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그보다는 계속 길을 안내하라고!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("휴... 알겠습니다.",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 105 skips 104, which has no scenario. It contains only HammerGirl_L_Chat
			// and Operator_R_Chat lines.
			if(Common.gameMode == 105 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_04_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그러고 보니 도중에 내부 사람과 통신을 했었는데, 그 사람은 괜찮을까?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("내부 사람과 통신은 딱 한명말고는 불가능했었는데, 혹시...", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("통신 화면 상태가 좋진 않았지만 검은색 안전복을 입고 있었어.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("검은색 안전복이라면...!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("분명히 사라로군요!",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그 분이 바로 지금 구출해야할 분중 한명입니다.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이름은 사라 오코넬. 이곳의 공사 감독관입니다.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그렇구나~ 다행이네. 아직 살아있다니.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그런데 그 사람은 왜 빨리 탈출안하고 잡혀버렸어?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("다른 사람들을 구출하기 위해서 행동하다가... 결국...",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이야! 정말 멋진 사람이잖아?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("뭐... 나로써는 그런 희생 정신은 이해가 안가긴해.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("역시 뭐든지 이득이 좀 되어야지 움직일 맛이 나지. 안그래?",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저도 마리처럼 생각하던 때가 있었지만... 지금은 아닙니다.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금 이 작전에 서로의 사상이라던가 그런것이 맞을 필요는 없잖아?",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이해 관계만 맞으면 되는거니깐! 계속 가볼까?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 107 opens with a parenthesised Operator line passed with Mono, and has no
			// sounds or effects.
			if(Common.gameMode == 107 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_05_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(사라의 신체 신호가 점점 안좋아지고 있어...)", "Sad", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리! 조금만 더 빨리 올라가 줄 수 있습니까?",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금도 최선을 다하고 있다고!",   "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("갑자기 왜 그렇게 초조한듯 말하는 거야?",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아까 말씀드렸던 사라라는 사람의 생체 신호가 점점 약해지고 있습니다.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("휴우... 이봐.",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("나도 지금 최선을 다하고 있고 많이 지쳤어.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("솔직히 말해서 구출보다는 진압을 목적이야.",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("구출은 어디까지나 2순위니깐 보채지는 말아줘.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하...하지만!", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("물론 당신에게 동료들이 중요한건 알겠지만 나는 어디까지나 외부인이라고.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이런 식으로 계속 보채고 강요한다면 그자리에서 통신을 끊겠어!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...알겠습니다. 협조하겠습니다.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("좋아. 나도 구출에도 되도록 협력할거니깐 너무 걱정은 마.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그게 더 이슈가 크게 될테니깐 말이야.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 109 plays Explosion_3 at step 0 with no shake and at step 1 with a 0.2
			// shake. The rest of the steps are lines only.
			if(Common.gameMode == 109 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_06_";
				// Step 0 has sound but no shake; step 1 adds the shake. Which effects fire is set
				// block by block.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_3", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_3");
					
					HammerGirl_L_Chat("계속해서 건물이 흔들리는게 너무 불안한데?",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Explosion_3", transform);
					else
						MasterAudio.PlaySoundAndForget("Explosion_3");
					
					shake.ShakingStart(0.2f);
					HammerGirl_L_Chat("설마 갑자기 붕괴하는건 아니겠지!?",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("단순한 폭발음입니다. 다행이 건물에는 큰 손상이 없습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("무너지더라도 뭔가 이슈를 만들고 무너졌으면 좋겠는데 말야.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...음", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리는 목숨보다 안전복이 이슈가 되는게 더 중요한가요?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("무슨 말이야? 당연히 목숨이 더 중요하지.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("하지만 뭐랄까... 아무리 그래도 죽을것 같진 않잖아?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금의 나는 정의의 사도 역할이고 말이야! 히히~", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("진중해지시길 바랍니다. 제발 더이상 다치는 사람이 없었으면 좋겠으니깐요.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신, 그렇게 오지랍이 넓어서 쓰겠어?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내 걱정, 다른 사람 걱정, 혼자서 걱정을 다 짊어지는 군.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("후후...", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저도 누군가에게 옮았나 보네요.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이야기가 길었군요. 계속 올라갑시다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("좋았어!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 111 contains only speaker lines; the Operator lines include parenthesised
			// and plain lines alike.
			if(Common.gameMode == 111 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_07_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그나저나...", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예? 무슨 일입니까?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("사라는 그정도까지 높이 올라갔다면 범인과 만나지 않았을까?",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("범인과 조우했다고 해도 이상하지 않을 것 같은데 말야.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그...그건 저도 잘 모르겠군요.",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그래? 뭐 별 상관은 없지만.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리도 오시면서 뉴스를 통해 범인의 이야기는 대충은 알고 계시죠?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("응, 원래 이곳에 있던 철거된 마을의 주민이라고 들었어.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그 철거과정에서 부정한 방법들이 쓰여서 이런 일을 저질렀다라고 하면...",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리는 어떻게 생각하세요?",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("정의를 따져보자는건가?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("음...", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("우선 범죄는 나빠!! 이런 짓하면 안돼지!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그리고 나는 부자 동네에 살고 있어서 감정이입이 잘 안되네.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아무튼 그 사람 사정은 상관없어.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("뭐 나를 활약할 수 있는 기회를 만들어준건 나 개인으로써는 감사하다고 해야하나? 히히!",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("역시... 사실을 말하지 않는게 좋겠어...",  "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("응? 뭐라고 했어?",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아...아무 것도 아닙니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 113 is lines only. Several Operator lines pass Mono with parenthesised
			// text.
			if(Common.gameMode == 113 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_08_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금 밖의 분위기는 어떤지 한번 뉴스 채널로 연결을 해볼까?",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("흠... 어디보자...",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("여긴 뉴스를 안하고 있고...",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("여기는 스포츠 방송 중이고...",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("...?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("왜 어디에서도 뉴스를 보도 안하고 있는거지?!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아까 들어올때까지만 해도 모든 채널에서 이 사건을 보도하고 있었는데!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이렇게 전혀 주목을 못받고 있으면 의미가 없잖아?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("!!",   "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(역시 비홀더에서 뉴스 보도를 다 막아버린거야.)",   "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(이대로면 마리가 의욕을 잃어버릴텐데...!)",   "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("뉴...뉴스 보도랑은 상관없이 비홀더 시큐리티팀인 제가 증인으로 있으니깐 걱정마세요.",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("응? 무슨 말이야?",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사건을 해결하고 동료들을 구출만 해주시면 저희쪽에서 대대적으로 기사를 내보내겠습니다!", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("약속드리죠!",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("으음... 뭔가 좀 자연스러운 어필은 못 되겠지만 어쩔 수 없나?", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("좋아! 약속한거야!", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 꼭 약속을 지키겠습니다.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("로리엔을 믿고 계속 힘내볼까?", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(미안해요. 마리...)",   "Sad", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 115 has 24 steps, 0 to 23. Step 0 opens image 19 and a centre line. Steps 6
			// to 9 use Worker_R_Chat. Step 9 turns effect_Damage_R on with a 0.4 shake, and step
			// 10 turns it off. Centre lines return at steps 15 and 20. No step here calls
			// PopUpImageEnd, and no Chat_C_Off follows the centre line at step 20.
			if(Common.gameMode == 115 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_09_";
				// Step 0 opens image 19 and then sends the first centre line. Steps 1 and 2
				// replace the centre text, and step 3 turns it off.
				if (conversationNumber == __count++)
				{	
					PopUpImage(19);
					Image_C_Chat("공사장 내부에 계신 인부분들에게 알려드립니다.");
				}
				if (conversationNumber == __count++)
				{	
					Image_C_Chat("테러로 인한 점거 상황이 종료되었습니다.");
				}
				if (conversationNumber == __count++)
				{	
					Image_C_Chat("이제 안전하오니 밖으로 나오셔서 지시에 따라주십시오.");
				}
				if (conversationNumber == __count++)
				{
					Chat_C_Off();
					HammerGirl_L_Chat("뭐...뭐야?", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아직 컨스트럭터들이 이렇게 많은데 인부들이 나오면...!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("설마!!", "Angry", "Mono");
				}
				// Worker_R_Chat takes the line and one style string, not two. A line moved here
				// from another speaker method must drop one argument.
				if (conversationNumber == __count++)
				{
					Worker_R_Chat("휴우. 이제 끝난건가...?", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Worker_R_Chat("집으로 돌아갈 수 있는 거야?", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("안돼!! 돌아가!!", "Angry", "Shout");
				}
				// Step 9 turns effect_Damage_R on, shakes with 0.4 and plays Shot_EMP before the
				// worker line. Step 10 deactivates the object again.
				if (conversationNumber == __count++)
				{
					effect_Damage_R.SetActive (true);
					shake.ShakingStart(0.4f);
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Shot_EMP", transform);
					else
						MasterAudio.PlaySoundAndForget("Shot_EMP");
						
					Worker_R_Chat("으아아아악!!!", "Shout");
				}
				// Step 10 deactivates the damage object and calls Chat_R_Off before the left line,
				// ending the worker lines.
				if (conversationNumber == __count++)
				{
					effect_Damage_R.SetActive (false);
					Chat_R_Off();
					HammerGirl_L_Chat("이...이봐! 괜찮아?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("로리엔! 이게 어떻게 된거야!?", "Angry", "Shout");
				}
				// Step 15 is a centre line; step 16 calls Chat_C_Off before the left line.
				if (conversationNumber == __count++)
				{	
					Image_C_Chat("공사장 내부에 계신 인부분들에게 알려드립니다.");
				}
				if (conversationNumber == __count++)
				{
					Chat_C_Off();
					HammerGirl_L_Chat("방송이 계속 나오고 있어!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("로리엔! 빨리 내부에 이야기해서 방송을 중단시켜!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이러다간 남은 인부들이 컨스트럭터들에게 모조리 죽겠어!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("......", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("...!!!!!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("...당신 나한테 속이는게 있는거지!?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("......", "Sad", "Normal");
				}
				// Step 20 calls Chat_R_Off and then a centre line. Steps 21 to 23 make no
				// Chat_C_Off call before ConversationEnd.
				if (conversationNumber == __count++)
				{
					Chat_R_Off();
					Image_C_Chat("이제 안전하오니 밖으로 나오셔서 지시에 따라주십시오.");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("젠장! 우선 이 주변 컨스트럭터들을 전부 부수고 다시 이야기해!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("다들 나오지마!! 가까이에 오면 다쳐!", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 116 is lines only, ending with ConversationEnd after an exchange between
			// HammerGirl_L_Chat and Operator_R_Chat.
			if(Common.gameMode == 116 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_10_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("헉헉... 이정도까지 정리를 했으면 한동안은 괜찮겠지.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 이제 천천히 이야기를 좀 해볼까? 로리엔?", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...거짓말을 해서 죄송합니다.",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그런 사과는 필요없고 이제부터는 제대로 좀 이야기 해줘야 겠어.",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신 비홀더 시큐리티 팀 아니지?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("방금 몇시간전까지만 해도 시큐리티 팀이였습니다.",   "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("몇 시간 전까지? 무슨 일이 있었던 거야?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("몇 시간 전, 사라는 이 사건의 주모자인 케이트와 만나게 되었습니다.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그곳에서 비홀더가 저질렀던 악행에 대한 증거를 케이트로 부터 받게 됩니다.",   "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 비홀더에 의해 증거물은 파괴되고 사라와 케이트는 고립되어 버렸습니다.",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저 역시 더이상 비홀더의 악행에 동참하기 싫어서 지금은 따로 활동중입니다.",   "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("말이 안되잖아!? 고립되어 있는게 범인이라고?",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 공사장 인부들을 죽이고 있는 컨스트럭터들은 도대체 누가 조종하는거야?", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...비홀더는 이 안에 있는 모든 사람을 죽여서 이 사건을 덮을려고 합니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아마 조만간 저 역시도...",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("말도 안돼...!!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 지금 나는...! 나도 모르게 테러범을 돕고 있었단 거야?",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("죄송합니다. 그들을 꼭 구하고 싶었습니다...",   "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("닥쳐! 이런 바보같은 일에 끌어들이다니!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이 안전복으로 사건을 해결하고 유명해질려고 했는데 범죄자와 공범이 되었다고?",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이 무슨 얼치기 같은 이야기야!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{					
					HammerGirl_L_Chat("지금이라도 돌아가겠어.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("한시라도 빨리 탈출하고 나도 이 사건에 관여하지 않겠어.",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리...!",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신은 지금 나를 범죄자로 만들고 있어!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("조금의 양심이 남아있다면 나의 선택에 비난할 수 없을거야.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...예",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("하....미치겠네...",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("우선 돌아갈테니깐 들어왔던 길로 돌아가는 빠른 길을 안내해줘.", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("다시 속이면 정말 가만히 있지 않겠어.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("알겠습니다...",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 118 has 12 steps, 0 to 11, all single lines except the closing
			// ConversationEnd.
			if(Common.gameMode == 118 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_11_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("헉헉... 젠장, 내가 왜 이런...!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(마리의 정신 상태가 위험해!)",  "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리, 조금은 진정하고 천천히...",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("시끄러워!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내가 누구때문에 범죄자로 찍힐려고 하는데!",  "Serious", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("잘못된건 당신이 아닙니다!",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("저의 잘못이자, 사건을 이런식으로 은폐해왔던 비홀더의 잘못이죠!",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그건 당신 말일 뿐이잖아! 세상이 보는 눈은 그렇지 않아!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신들은 테러범들 일뿐이고, 나 역시 범죄에 가담한 공범으로 보일 뿐이라고!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("안그래도 정신 사나우니깐 나갈때까지 조용히 해줘!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...알겠습니다.", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 120 puts BattleGirl_R_Chat on the right with Tired_Hurt and Smile_Hurt
			// values, and brings the operator in through Operator_L_Chat. Later Operator lines
			// switch back to Operator_R_Chat. Step 0 plays UI_Radio and opens image 21, and step 2
			// ends it.
			if(Common.gameMode == 120 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_12_";
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					PopUpImage(21);
					HammerGirl_L_Chat("(정신없어 죽겠는데 왠 통신이야!?)" , "Angry", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("여기는 마리! 누구야?" , "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Step 2 ends image 21 before the first BattleGirl_R_Chat line.
					PopUpImageEnd();
					BattleGirl_R_Chat("아...! 드디어 통신이 되었어."  , "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("너는 사라?!"		, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("아...아까 통신을 했던 분이시군요."  , "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("혹시 도와주러 오신건가요?"  , "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("웃기지마!"						, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내가 당신네들의 범죄에 끼어들 것 같아!?"						, "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금까지 로리엔에게 속아서 올라갔었지만 돌아갈거야!"					, "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("로리엔이 당신을...?"						, "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("정말 기도 안찬다니깐!"						, "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					// The operator speaks on the left here through Operator_L_Chat, while the
					// right side holds BattleGirl_R_Chat lines.
					Operator_L_Chat("사라!! 정신이 들었군요!!"	, "Sad", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("로리엔... 우리를 구하기 위해서..."	, "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("...예... 또 거짓말을 하고 말았네요."	, "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("저는 정말... 구제불능인가 봅니다.",  "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("그건 제대로 된 방법이 아니에요.",  "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("마리의 말대로 우리가 그녀를 범죄에 끌어들인 꼴이니깐요.", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신은 말이 통하는 군!",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("제가 대신 사과하겠습니다.",  "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("로리엔은 그저 우리를 구하고 싶었을 뿐이에요.",   "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("만약 증언을 해야하는 때가 온다면 당신에 대한 이야기는 일절하지 않겠어요...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("아닙니다! 어디까지나 제가 멋대로...!!", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아아!! 진짜!!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("다들 아주 천사들이 납시었구만!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("왜 구해달라고 안하는거야!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("왜 모든 잘못은 비홀더에게 있는거라고 안하는 거야!!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("마리...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("로리엔!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					// From this step the operator is back on the right through Operator_R_Chat,
					// alternating with HammerGirl_L_Chat on the left.
					Operator_R_Chat("예!?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("비홀더가 잘못했다는 비리들... 확실하겠지!?", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예, 저 역시 그 비리에 참여했던 사람이고 증언할 수 있습니다.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("하지만 그외 비리에 관해서는 저장매체가 부서진 지금...",  "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("케이트를 구출해서 직접 증언을 시킬 수 밖에 없습니다.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("케이트? 이 사건의 주범의 이름이군.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이왕 이렇게 된거 케이트도 구출해서 비홀더 전체를 뒤집어 놓겠어!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("지금 도망가봤자 어차피 공범으로 몰릴 것이고!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그렇다면 이쪽에서 반격을 해주겠다는 거야!",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("고마워요, 마리.",   "Smile_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("대신! 모두들 뉴스에서 증언할때 협조하라고! 카메라에 대고 똑똑히들 말해야해!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("약속하겠습니다!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 사라와 케이트가 있는 위치를 표시해줘!", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내 성격답게 아주 끝장을 내주겠어!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 122 calls Chat_R_Off at step 7 between the BattleGirl_R_Chat lines and the
			// Operator_R_Chat lines.
			if(Common.gameMode == 122 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_13_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("사라?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("예? 무슨 일이죠?", "Tired_Hurt",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("케이트는 아직 깨어나지 못했어?",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("예, 아직 정신을 잃은 상태에요.",   "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("일어나면 꼭 통신 연결해줘.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("말하고 싶은 것이 있으니깐.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("알겠어요. 케이트도 당신을 보고 싶어할 거에요.", "Smile_Hurt",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Step 7 switches the right side off before the left line; step 8 speaks on
					// the right again through another method.
					Chat_R_Off();
					HammerGirl_L_Chat("그럼... 그곳에도 미리 연락해둘까.",   "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("??",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("좋았어. 준비 완료!",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("계속 가볼까! 로리엔?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아, 예!",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(어디에 연락을 한거지...?)",   "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 124 plays UI_Radio at step 0 but opens no image, unlike the other radio
			// openings. It later mixes Kate_R_Chat on the right with Operator_L_Chat on the left.
			if(Common.gameMode == 124 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_14_";
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");
					
					BattleGirl_R_Chat("마리? 지금 통신 괜찮아요?",  "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("괜찮아. 무슨 일이야?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("케이트가 깨어났어요. 지금 바로 연결해드릴께요.",  "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("부탁해.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("당신이... 우리를 도와주겠다고 한 사람?", "Normal",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("말하기도 힘들어보이는데 짧게 내가 묻는 것에만 대답해줘.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 내가 구하러 갈테니깐.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("알겠어...", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신이 증언을 하면 비홀더의 비리를 정말로 드러낼 수 있어?",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("애석하지만 겨우 사람 한명의 증언에 흔들릴 회사가 아니야.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("확실한 증거가 필요한데 그정보는 파괴되었다고 들었어.",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// The call's argument list continues on the next line; the two trailing
					// strings belong to this same call.
					Kate_R_Chat("그렇지 않아. 비홀더에게 파괴된 비밀문서 내용물은 나만이 아는 곳에 원본이 존재해."
																										,  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("그것만 있다면 충분히 비홀더를 뒤집을 수 있어...!",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("다만... 뉴스와 언론이 전부 비홀더의 손아귀에 있는 것이 불안할 뿐이야...", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("오호~ 원본이 있다는 거군?",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당신은 증거나 증언에 대해서만 생각하고 있어.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("나머지는 내가 어떻게 해보겠어.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("...고마워.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("고맙다는 말은 로리엔에게나 해.",  "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("나는 당신이 필요하니깐 구출하는 것 뿐이라고.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("로리엔...",   "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Operator_L_Chat appears here while Kate_R_Chat holds the right side, the
					// same left-operator arrangement as gameMode 120.
					Operator_L_Chat("......",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("아직도 너에게 용서받기에는 부족하지만 진심을 알아줘...",  "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("이때까지의 이야기는 사라에게 이야기 들었어.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("...나도 널 믿어주지 못해서 미안해.",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("무슨 히스토리가 있는진 모르겠지만 그런 이야기는 다 끝나고 해줘.", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("생각보다 훨씬 더 화려한 데뷔를 할 것 같아서 재밌어졌어.",   "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그럼 얌전히 쉬고 있으라고. 곧 갈테니깐.", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 126 has seven steps, 0 to 6, all lines except ConversationEnd at step 6.
			if(Common.gameMode == 126 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_15_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 거의 도착이군요.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("아마도 비홀더에서 더 강하게 밀어부칠 겁니다.", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이렇게까지 비밀을 덮을려고 하는걸 보니 역시 구리게 있나보구만.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("하지만 이정도로는 이 안전복의 위대함을 덮을 순 없지!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("정말... 마리의 그 안전복에 대한 집착은 놀랍군요.",   "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("히히~ 칭찬으로 들을께.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 129 opens image 11 at step 2, the same number as step 4 of gameMode 13, and
			// ends it at step 4.
			if(Common.gameMode == 129 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_16_";
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마...마리!!", "Embarrass", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("깜짝놀랬잖아. 무슨 일이야?", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					PopUpImage(11);
					Operator_R_Chat("밖에 다시 기자들이 몰려왔습니다. 각종 뉴스 채널의 보도진들도...!", "Talk",  "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("히히, 결국 왔구만.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Step 4 ends the image before the Operator line.
					PopUpImageEnd();
					Operator_R_Chat("도대체 누가?",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("당연히 누가 불렀겠어? 내가 불렀지.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리가!? 어떻게?", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("그래도 한 회사의 예비 사장님이신데 이정도 인맥은 있지.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("예비 사장?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(마리 루시...? 루시...?!)", "Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("설마 업계2위인 라이트쉐이드 인더스트리의 그 루시 회장의...!?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("뭐야. 이제야 눈치챈거야?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이번에 아빠랑 약속을 했거든.",  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Again the argument list wraps onto the next line; the call still passes the
					// line and two style strings.
					HammerGirl_L_Chat("내가 자체 개발한 이 안전복이 약속한 판매량을 달성하면 회사를 물려주시기로.", 
																														  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(그래... 이제야 기억나. 루시 회장에게 천재 딸이 있다는 걸...!)", "Embarrass", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("비홀더 손에 놀아가는 언론도 있지만 반감을 가지고 있는 언론도 있거든.", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("아까 그쪽 기자들에게 싹 연락을 일괄적으로 했지.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("역시 빅 뉴스를 놓치지 않으려고 다들 왔나보군.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("대단하군요!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("어때? 이정도면 멋지게 판을 벌린거라고 생각되지 않아?",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이정도면 충분해요!",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이제 다음 층이야. 꼭 결판을 내주겠어!", "Serious", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("끌어내려주마! 비홀더 인더스트리!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
			// gameMode 130 has 22 steps, 0 to 21. Step 4 plays Con_OpenDoor. Step 11 plays
			// Enemy_BossAppear and turns effect_RedAlert on, and step 21 turns it off before
			// ConversationEnd. This gameMode also has an ending scenario in the other branch.
			if(Common.gameMode == 130 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_17_";
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("여기가 맞아? 안보이는데?", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("음... 거기!!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금 바로 발밑에서 신호가 옵니다!",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("(이 발밑의 덮개 안인가? 열어볼까?)", "Serious", "Mono");
				}
				// Step 4 plays the sound and then the left line; no shake here, unlike the
				// Con_OpenDoor step in gameMode -1.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Con_OpenDoor", transform);
					else
						MasterAudio.PlaySoundAndForget("Con_OpenDoor");
					
					HammerGirl_L_Chat("모두! 괜찮아?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("정말로 이곳까지 올 줄이야...",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이런 좁은 곳에서 잘도 버텼네.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("모든 것은 준비되었으니깐 케이트 당신은 증거와 어떻게 말할지 준비나 하라고.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("사라는 얼굴 좀 닦아야 겠어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("얼굴이 그래야 카메라에 찍힐때 이쁘게 안나온단 말이야.",  "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_R_Chat("으윽... 몸이 아파서 농담에 웃을 수도 없어요.", "Smile_Hurt", "Normal");
				}
				// Step 11 plays the sound before SetActive(true). The alarm object stays on
				// through steps 12 to 20.
				if (conversationNumber == __count++)
				{	
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Enemy_BossAppear", transform);
					else
						MasterAudio.PlaySoundAndForget("Enemy_BossAppear");
					
					effect_RedAlert.SetActive (true);
					Operator_R_Chat("!!",  "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리!! 적들이 몰려옵니다! 빨리!!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("칫...! 역 여기에 미리 배치 해놨나 보군.",   "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("다들 다시 들어가 있어! 내가 정리를 해놓을테니깐!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("위험해요!! 사라도 마지막에 이렇게...!",  "Sad", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("방법이 없잖아!",   "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("내가 모두를 구출하기로 약속했잖아? 날 믿어봐!",   "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...알겠습니다!",  "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("살아서 나간다면 내 밑으로 전부 고용해줄께.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이딴 무식한 회사따위 떠나자고!",   "Smile", "Shout");
				}
				// Step 21 deactivates the alarm before ConversationEnd, the same closing pair as
				// step 78 of gameMode 30.
				if (conversationNumber == __count++)
				{
					effect_RedAlert.SetActive (false);
					ConversationEnd();
				}
			}
		}
		else if(Common.startEndConversation == true)
		{
			
			// Ending scenarios are reached only when startConversation is false and
			// startEndConversation is true. gameMode 14 here writes Story_EP1_10_End_, so the same
			// gameMode gets a different prefix in each branch. It has 62 steps, 0 to 61. Step 4
			// turns effect_ArmorHacking on and step 5 off. Step 6 plays UI_Radio and opens image
			// 21, and step 9 ends it.
			if(Common.gameMode == 14 )
			{
				int __count = 0;
				// Ending prefixes add _End_ before the trailing underscore. Three gameMode values
				// (14, 30, 130) have one; any other gameMode in this branch runs nothing.
				scenarioNumber = "Story_EP1_10_End_";
				if (conversationNumber == __count++)
				{
					// The line and its two style strings are split across lines in these calls;
					// the layout does not change the arguments.
					BattleGirl_L_Chat("로리엔! 제어판을 찾았어요!\n어떤 스위치인가요?",
																						"Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("눈앞에 있는 'ALL LOCK CLEAR' 이라고 적힌 파란색 버튼 입니다.",
																						  "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그걸 누르시면 됩니다.",  "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(좋았어! 이 버튼이구나!)", "Talk", "Normal");
				}
				// Step 4: SetActive(true) first, then Shot_EMP, then the left line. Step 5
				// deactivates the object, so it is active for this single step.
				if (conversationNumber == __count++)
				{
					effect_ArmorHacking.SetActive (true);
					
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("Shot_EMP", transform);
					else
						MasterAudio.PlaySoundAndForget("Shot_EMP");
					
					BattleGirl_L_Chat("뭐...뭐야!!!\n도대체 무슨 일이야!",
																						"Embarrass", "Normal");
				}
				// Step 5 turns the hacking effect off before the Operator line.
				if (conversationNumber == __count++)
				{
					effect_ArmorHacking.SetActive (false);
					Operator_R_Chat("...!\n보조 제어판까지 이미 적의 손에 넘어간 것 같습니다!",
																						  "Angry", "Normal");
				}
				// Step 6 plays UI_Radio and opens image 21 before the left line.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Radio", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Radio");

					PopUpImage(21);
					BattleGirl_L_Chat("(이 상황에 처음보는 통신이?)",
																						  "Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("후후, 드디어 대화 할 수 있게 되었군.",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("누...누구지!?",
																						"Tired", "Normal");
				}
				// Step 9 ends the image before the Kate_Cap_R_Chat line, so the image covers steps
				// 6 to 8.
				if (conversationNumber == __count++)
				{
					PopUpImageEnd();
					Kate_Cap_R_Chat("이 사건의 범인, 복수자, 테러리스트.\n원하는 이름으로 불러줘.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("시큐리티의 안전복은 고유의 ID로 등록되어 있어서 통신을 보내고 싶어도 못 보내거든.",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("그래서 미리 보조 제어판을 통해서 해킹을 할 수 있도록 프로그램을 심어놓았지.",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("덕분에 이제야 통신을 보낼 수 있게 되었어.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					// Operator_L_Chat is used here while Kate_Cap_R_Chat holds the right side;
					// later Operator lines go back to Operator_R_Chat.
					Operator_L_Chat("이렇게 까지 해야겠어? 케이트!?",
																						"Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("오랜만이야, 로리엔.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("일을 이렇게 크게 만들지 하지 말았어야 했어...!", "Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("다른 선택은 없어.",
																						"Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(아...아는 사이!?)",
																						"Talk", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라, 80층에 수동으로 열리는 문이 존재합니다.",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("해킹과는 무관하게 물리적으로 열리는 문이니깐 이쪽을 이용합시다.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아이반 아저씨를 놔두고 혼자서 갈 수는 없어요!",
																						"Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("문을 여는 다른 방법은 없나요?",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("거짓말쟁이 로리엔이 또 거짓말을 하고 있었구나?",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_L_Chat("무...무슨 이야길 할려는거야!?",
																						"Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("사라, 아이반이 아직 살아 있을 거라고 생각해?",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("!?",
																						"Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("아이반의 생체 신호가 끊긴지 벌써 3시간이 넘게 지났어.",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아이반 아저씨!!!",
																						"Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("(그...그럴수가...!?)",
																						"Tired", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("로리엔이 아이반이 살아있다고 너에게 거짓말 할때 얼마나 웃기던지.",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("꼭 너에게 알려주고 싶었어. 사라.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔...!",
																						"Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("아까 아이반 아저씨가 살아있었다고 한건 거짓말이였나요?",
																						"Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...사망 사실을 알게되면 감정의 기복만 생길거라고 판단 했습니다.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("현장을 탈출하는데 도움이 안되는 정보라고 생각했습니다...",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그...그럴수가!!",
																						"Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("사라, 더이상 로리엔과 대화 해봤자 의미 없지 않을까?",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("나오는 말마다 거짓말일건데?",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...",
																						"Tired", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("로리엔이 말한데로 80층에 수동으로 열리는 문이 있어.",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("거기서 만나고 싶은데, 어때?",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("이 사건에 대해서 궁금하지 않아?",
																						"Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("...알겠어.\n올라가겠어.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("너...넘어가면 안됩니다!",
																						"Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔... 당신의 말은 더이상 믿기 힘들어요.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("그리고 이곳에서 나갈려면 저 사람...",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트를 만나는 수밖에 없을 것 같네요.",
																						"Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_Cap_R_Chat("정답! 이미 이곳의 시스템은 전부 내 손안에 들어왔으니깐.",
																						"Smile", "Normal");
				}
				// This step plays UI_Cancel but calls no Chat_R_Off, so the right-side state is
				// left to whichever speaker call comes next.
				if (conversationNumber == __count++)
				{
					if(Common.Option_3DSound == 1)
						MasterAudio.PlaySound3DAndForget("UI_Cancel", transform);
					else
						MasterAudio.PlaySoundAndForget("UI_Cancel");

					BattleGirl_L_Chat("(케이트로부터의 통신이 끊겼다...)",
																						"Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...일이 이렇게 된 것에 사과의...",
																						"Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("됐어요... 로리엔.",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이젠 더이상 당신의 도움은 필요없어요!",
																						"Angry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("...",
																						"Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트...! 당신을 만나러 가겠어!",
																						"Angry", "Normal");
				}
				// The closing step of this ending calls ConversationEnd alone.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}			
			}
			// The ending for gameMode 30 writes Story_EP1_20_End_ and has 18 steps, 0 to 17. Step
			// 13 calls Chat_L_Off before an Operator line. From there only the right side speaks
			// until ConversationEnd at step 17.
			if(Common.gameMode == 30 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP1_20_End_";
				if (conversationNumber == __count++)
				{
					// Tired_Hurt is passed as the second argument on most left lines of this
					// ending.
					BattleGirl_L_Chat("하악...하악...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("로리엔!! 적의 반응은...!?", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("이제 없습니다!", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("하악..하악... 다행이군요...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사..사라!! 생체 반응이...", "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("너무 힘을 썼나봐요...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("이젠 정말로... 아무 힘도 안남았어요...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트는?", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("기절한 상태로 아직 정신을 차리지 못했습니다...", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("생체 반응 역시... 점점 떨어지고 있습니다.", "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("케이트와의 약속을 지키지 못하고 끝나다니...", "Tired_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라! 정신차리세요!!", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("미안... 로리엔.\n뒤를 부탁해요...", "Smile_Hurt", "Normal");
				}
				// Step 13 switches the left side off; the remaining Operator_R_Chat lines run with
				// no left speaker call.
				if (conversationNumber == __count++)
				{
					Chat_L_Off();
					Operator_R_Chat("이정도에서 쓰러질 사람이 아니잖아요!!", "Cry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("지금까지 이보다 더한 것도 넘어왔잖아요!!", "Cry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("제발 일어나요...!", "Cry", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라!!!", "Cry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}	
			}
			// The ending for gameMode 130 writes Story_EP2_17_End_ and has 15 steps, 0 to 14. It
			// brings in BattleGirl_L_Chat and Kate_R_Chat alongside the usual two speakers, and
			// uses no sounds or effects.
			if(Common.gameMode == 130 )
			{
				int __count = 0;
				scenarioNumber = "Story_EP2_17_End_";
				if (conversationNumber == __count++)
				{	
					HammerGirl_L_Chat("휴우! 겨우 정리했네.", "Embarrass", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("마리! 몸은!? 상처는 괜찮나요!?", "Angry", "Shout");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("걱정하지마. 다행이도 큰 상처는 없었어.", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("생각보다 컨스트럭터들이 많이 나오지 않았는데?", "Talk", "Normal");
				}
				// The argument list wraps onto the next line; Mono is the third argument of this
				// call.
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("(아마도 사라가 어느 정도 처치한 덕분에 숫자가 많이 줄었을 거야.)",
																														"Normal", "Mono");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("이봐! 이제 탈출하자!", "Talk", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("케이트는 특히 할 말이 많겠지?", "Normal", "Normal");
				}
				if (conversationNumber == __count++)
				{
					HammerGirl_L_Chat("밖에 나가면 이제것 속에 담아둔 말들을 전부 하라고!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Kate_R_Chat("그래...! 나가자!", "Smile", "Normal");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("사라! 움직일 수 있어요?", "Sad", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("괜찮아요. 문제 없어요.", "Smile_Hurt", "Normal");
				}
				if (conversationNumber == __count++)
				{
					BattleGirl_L_Chat("드디어... 긴 밤이 끝나는 군요.", "Smile_Hurt", "Normal");
				}
				// This line passes Noraml as the third argument, which goes to Operator_R_Chat
				// unchanged.
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("그러게요...", "Cry", "Noraml");
				}
				if (conversationNumber == __count++)
				{
					Operator_R_Chat("너무... 긴 하루였어요.", "Smile",  "Normal");
				}
				// Step 14 ends this scenario. After it, any larger conversationNumber in this
				// ending matches no block.
				if (conversationNumber == __count++)
				{
					ConversationEnd();
				}
			}
		}
	}
}
