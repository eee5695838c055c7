/*
 * Puts scripted dialogue on screen. Speakers can stand on the left or right, and narration sits in
 * a centre box. Each speaker method picks a portrait texture from an expression string and picks a
 * balloon style. It calls TextLineCheck to turn scenarioNumber and conversationNumber into the
 * line key in textLine, restarts the typewriter on the side's label, and fills in the localized
 * name and line. It then hides the side's other portraits and fades in the speaker and bubble. The
 * left and right methods only touch their own side, so a listener on the other side stays visible.
 * The Off and Close helpers, the pop-up helpers and the delayed coroutines that hand control to
 * the Story object make up the rest.
 */
using UnityEngine;
using System.Collections;

public partial class Conversation : MonoBehaviour
{
    // The step that Conversations runs next, the current stage's key prefix and the key of the
    // line on screen.
    public int conversationNumber;
    public string scenarioNumber;
    public string textLine;
    // Set by ConversationEnd, so a late Next press or ChatRestart shows nothing more.
    private bool conversationFinish;

    public GameObject conversationPanel;
    public GameObject buttonNextConversation;
    public GameObject buttonSkip;

    /// <summary>
    /// Bubble roots for the left, right and centre boxes. Each line hides its box first and
    /// reactivates it after playing its TweenAlpha forward.
    /// </summary>
    public GameObject chat_L;
    public GameObject chat_R;
    public GameObject chat_C;
    /// <summary>
    /// Balloon backgrounds inside the side bubbles. Chat_L_BgSelect and Chat_R_BgSelect keep
    /// exactly one of each side's three active for a known balloon type.
    /// </summary>
    public GameObject chat_L_Normal;
    public GameObject chat_L_Shout;
    public GameObject chat_L_Monologue;
    public GameObject chat_R_Normal;
    public GameObject chat_R_Shout;
    public GameObject chat_R_Monologue;
    /// <summary>
    /// Each typewriter effect pairs with the text label of the same box. The speaker methods reset
    /// it around an empty label before assigning the new line.
    /// </summary>
    public TypewriterEffect chat_L_Effect;
    public TypewriterEffect chat_R_Effect;
    public TypewriterEffect chat_C_Effect;
    public UILabel chat_L_Text;
    public UILabel chat_R_Text;
    public UILabel chat_C_Text;
    public UILabel chat_L_Name;
    public UILabel chat_R_Name;

    /// <summary>
    /// Portrait roots that are shown or hidden per line and slid in with their TweenPosition. The
    /// expression image itself lives on the matching _Texture object below.
    /// </summary>
    public GameObject battleGirl_L;
    public GameObject battleGirl_R;
    public GameObject battleGirl_Prologue_L;
    public GameObject battleGirl_Prologue_R;
    public GameObject hammerGirl_L;
    public GameObject hammerGirl_R;
    public GameObject operator_L;
    public GameObject operator_R;
    public GameObject ivan_L;
    public GameObject ivan_R;
    public GameObject kate_L;
    public GameObject kate_R;
    public GameObject kate_Cap_L;
    public GameObject kate_Cap_R;
    public GameObject worker_R;

    /// <summary>
    /// Objects whose Renderer material receives the expression texture. battleGirl_Prologue_R and
    /// worker_R have no holder here, so no method in this class changes their image.
    /// </summary>
    public GameObject battleGirl_L_Texture;
    public GameObject battleGirl_R_Texture;
    public GameObject battleGirl_Prologue_L_Texture;
    public GameObject hammerGirl_L_Texture;
    public GameObject hammerGirl_R_Texture;
    public GameObject operator_L_Texture;
    public GameObject operator_R_Texture;
    public GameObject ivan_L_Texture;
    public GameObject ivan_R_Texture;
    public GameObject kate_L_Texture;
    public GameObject kate_R_Texture;
    public GameObject kate_Cap_L_Texture;
    public GameObject kate_Cap_R_Texture;

    /// <summary>
    /// Texture assets shared by the left and right holders of the same character. The
    /// hammerGirl_Cut set is chosen whenever Common.extraCostume is not 81.
    /// </summary>
    public Texture battleGirl_Normal;
    public Texture battleGirl_Talk;
    public Texture battleGirl_Smile;
    public Texture battleGirl_Angry;
    public Texture battleGirl_Embarrass;
    public Texture battleGirl_Tired;
    public Texture battleGirl_Tired_Hurt;
    public Texture battleGirl_Smile_Hurt;
    public Texture battleGirl_Prologue_Normal;
    public Texture battleGirl_Prologue_Talk;
    public Texture battleGirl_Prologue_Smile;
    public Texture battleGirl_Prologue_Angry;
    public Texture battleGirl_Prologue_Embarrass;
    public Texture hammerGirl_Normal;
    public Texture hammerGirl_Talk;
    public Texture hammerGirl_Smile;
    public Texture hammerGirl_Angry;
    public Texture hammerGirl_Embarrass;
    public Texture hammerGirl_Serious;
    public Texture hammerGirl_Cut_Normal;
    public Texture hammerGirl_Cut_Talk;
    public Texture hammerGirl_Cut_Smile;
    public Texture hammerGirl_Cut_Angry;
    public Texture hammerGirl_Cut_Embarrass;
    public Texture hammerGirl_Cut_Serious;
    public Texture operator_Normal;
    public Texture operator_Talk;
    public Texture operator_Smile;
    public Texture operator_Angry;
    public Texture operator_Embarrass;
    public Texture operator_Cry;
    public Texture operator_Sad;
    public Texture ivan_Normal;
    public Texture ivan_Talk;
    public Texture ivan_Smile;
    public Texture ivan_Angry;
    public Texture ivan_Embarrass;
    public Texture kate_Normal;
    public Texture kate_Talk;
    public Texture kate_Smile;
    public Texture kate_Angry;
    public Texture kate_Cry;
    public Texture kate_Cap_Normal;
    public Texture kate_Cap_Talk;
    public Texture kate_Cap_Smile;
    public Texture kate_Cap_Angry;

    public GameObject effect_RedAlert;
    public GameObject effect_Damage;
    public GameObject effect_Damage_R;
    public GameObject effect_DoorHacking;
    public GameObject effect_ArmorHacking;
    // Indexed by PopUpImage(0..21).
    public GameObject[] popUpImage;
    public ObjectShake shake;
    public UI_Prologue prologue;
    public UI_Controller UI;

    #region - 그림 출력 -

    /// <summary>
    /// The player's armored portrait on the left, named Player1Name. Besides the five common
    /// expressions it has Tired, Tired_Hurt and Smile_Hurt; any other value keeps the texture.
    /// </summary>
    private void BattleGirl_L_Chat(string text, string expression, string ballonType)
    {
        // Hiding the bubble first means the SetActive(true) at the end reactivates it, so it fades
        // in again even when this side was already speaking.
        chat_L.SetActive(false);

        // The expression match is exact and case sensitive, so "talk" matches nothing. The checks
        // are separate ifs, but their values differ, so at most one assigns. Reading
        // Renderer.material gives this renderer its own material instance, so the change does not
        // reach the right-side holder that shares the texture.
        if (expression == "Normal")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Normal;
        }

        if (expression == "Talk")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Talk;
        }

        if (expression == "Smile")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Smile;
        }

        if (expression == "Angry")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Angry;
        }

        if (expression == "Embarrass")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Embarrass;
        }

        if (expression == "Tired")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Tired;
        }

        if (expression == "Tired_Hurt")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Tired_Hurt;
        }

        if (expression == "Smile_Hurt")
        {
            battleGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Smile_Hurt;
        }

        // textLine must be rebuilt before Localization.Get(textLine) below, otherwise the previous
        // step's key would be looked up again.
        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        // The effect is reset, and disabled and re-enabled around an empty label, so the line
        // assigned next starts typing from its first character instead of carrying on from the
        // previous line.
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        // The name label is set on every call, because the same chat_L_Name serves every left
        // speaker.
        chat_L_Name.text = Localization.Get("Player1Name");
        chat_L_Text.text = Localization.Get(textLine);

        // Hides every other left portrait, so only the speaker stands on this side. The right side
        // is not touched.
        hammerGirl_L.SetActive(false);
        operator_L.SetActive(false);
        ivan_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        // The slide tween is started before activation, so the portrait moves in as soon as it
        // appears.
        battleGirl_L.GetComponent<TweenPosition>().PlayForward();
        battleGirl_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// The right-side mirror of BattleGirl_L_Chat. It also hides worker_R, the right-only portrait.
    /// </summary>
    private void BattleGirl_R_Chat(string text, string expression, string ballonType)
    {
        // Same order as the left version: hide the bubble, set the texture, rebuild the key, reset
        // the typewriter, fill in the labels, swap portraits, then fade the bubble back in.
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Normal;
        }

        if (expression == "Talk")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Talk;
        }

        if (expression == "Smile")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Smile;
        }

        if (expression == "Angry")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Angry;
        }

        if (expression == "Embarrass")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Embarrass;
        }

        if (expression == "Tired")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Tired;
        }

        if (expression == "Tired_Hurt")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Tired_Hurt;
        }

        if (expression == "Smile_Hurt")
        {
            battleGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Smile_Hurt;
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        // Uses the same name key as the left version, so the player is named identically on either
        // side.
        chat_R_Name.text = Localization.Get("Player1Name");
        chat_R_Text.text = Localization.Get(textLine);

        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        // worker_R is only on the right, so this hide list has one more entry than the left one.
        worker_R.SetActive(false);
        battleGirl_R.GetComponent<TweenPosition>().PlayForward();
        battleGirl_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }

    /// <summary>
    /// The player before she puts on the armor, used in the prologue until the armored
    /// BattleGirl_L_Chat takes over. Same name label, five expressions.
    /// </summary>
    private void BattleGirl_Prologue_L_Chat(string text, string expression, string ballonType)
    {
        // Only the left prologue portrait has a speaker method. battleGirl_Prologue_R is only ever
        // hidden by the right-side methods.
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Prologue_Normal;
        }

        if (expression == "Talk")
        {
            battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Prologue_Talk;
        }

        if (expression == "Smile")
        {
            battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Prologue_Smile;
        }

        if (expression == "Angry")
        {
            battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Prologue_Angry;
        }

        if (expression == "Embarrass")
        {
            battleGirl_Prologue_L_Texture.GetComponent<Renderer>().material.mainTexture = battleGirl_Prologue_Embarrass;
        }

        // An expression outside these five leaves whatever prologue texture was set last.
        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        chat_L_Name.text = Localization.Get("Player1Name");
        chat_L_Text.text = Localization.Get(textLine);

        hammerGirl_L.SetActive(false);
        battleGirl_L.SetActive(false);
        operator_L.SetActive(false);
        ivan_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
        // Hides the armored battleGirl_L above, so the two player portraits never stand on the
        // left together after this call.
        battleGirl_Prologue_L.GetComponent<TweenPosition>().PlayForward();
        battleGirl_Prologue_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Six expressions, each with a plain and a _Cut texture. For example, "Smile" sets
    /// hammerGirl_Smile when Common.extraCostume is 81 and hammerGirl_Cut_Smile for any other
    /// value. The costume is read again on every call, so a change shows on the next line spoken.
    /// </summary>
    private void HammerGirl_L_Chat(string text, string expression, string ballonType)
    {
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Normal;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Normal;
            }
        }

        if (expression == "Talk")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Talk;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Talk;
            }
        }

        if (expression == "Smile")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Smile;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Smile;
            }
        }

        if (expression == "Angry")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Angry;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Angry;
            }
        }

        if (expression == "Embarrass")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Embarrass;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Embarrass;
            }
        }

        if (expression == "Serious")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Serious;
            }

            else
            {
                hammerGirl_L_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Serious;
            }
        }

        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        // Player2Name, unlike the Player1Name key used by the BattleGirl methods.
        chat_L_Name.text = Localization.Get("Player2Name");
        chat_L_Text.text = Localization.Get(textLine);

        // The six other left portraits are hidden before hammerGirl_L is shown.
        operator_L.SetActive(false);
        battleGirl_L.SetActive(false);
        ivan_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        hammerGirl_L.GetComponent<TweenPosition>().PlayForward();
        hammerGirl_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Right-side counterpart of HammerGirl_L_Chat. It uses the same costume test on
    /// Common.extraCostume and the same six expressions.
    /// </summary>
    private void HammerGirl_R_Chat(string text, string expression, string ballonType)
    {
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Normal;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Normal;
            }
        }

        if (expression == "Talk")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Talk;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Talk;
            }
        }

        if (expression == "Smile")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Smile;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Smile;
            }
        }

        if (expression == "Angry")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Angry;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Angry;
            }
        }

        if (expression == "Embarrass")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Embarrass;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Embarrass;
            }
        }

        if (expression == "Serious")
        {
            if (Common.extraCostume == 81)
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Serious;
            }

            else
            {
                hammerGirl_R_Texture.GetComponent<Renderer>().material.mainTexture = hammerGirl_Cut_Serious;
            }
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        // The name and line go to the right labels, leaving any left-side line on screen.
        chat_R_Name.text = Localization.Get("Player2Name");
        chat_R_Text.text = Localization.Get(textLine);

        operator_R.SetActive(false);
        battleGirl_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        hammerGirl_R.GetComponent<TweenPosition>().PlayForward();
        hammerGirl_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }

    /// <summary>
    /// Seven expressions, including Cry and Sad, which no other character here has. The name key is
    /// OperatorName.
    /// </summary>
    private void Operator_L_Chat(string text, string expression, string ballonType)
    {
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Normal;
        }

        if (expression == "Talk")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Talk;
        }

        if (expression == "Smile")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Smile;
        }

        if (expression == "Angry")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Angry;
        }

        if (expression == "Embarrass")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Embarrass;
        }

        if (expression == "Cry")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Cry;
        }

        if (expression == "Sad")
        {
            operator_L_Texture.GetComponent<Renderer>().material.mainTexture = operator_Sad;
        }

        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        // The localized name is looked up on each call rather than cached, so a language change
        // shows on the next line.
        chat_L_Name.text = Localization.Get("OperatorName");
        chat_L_Text.text = Localization.Get(textLine);

        hammerGirl_L.SetActive(false);
        battleGirl_L.SetActive(false);
        ivan_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        operator_L.GetComponent<TweenPosition>().PlayForward();
        operator_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Right-side counterpart of Operator_L_Chat with the same seven expressions.
    /// </summary>
    private void Operator_R_Chat(string text, string expression, string ballonType)
    {
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Normal;
        }

        if (expression == "Talk")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Talk;
        }

        if (expression == "Smile")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Smile;
        }

        if (expression == "Angry")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Angry;
        }

        if (expression == "Embarrass")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Embarrass;
        }

        if (expression == "Cry")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Cry;
        }

        if (expression == "Sad")
        {
            operator_R_Texture.GetComponent<Renderer>().material.mainTexture = operator_Sad;
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        chat_R_Name.text = Localization.Get("OperatorName");
        chat_R_Text.text = Localization.Get(textLine);

        battleGirl_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        operator_R.GetComponent<TweenPosition>().PlayForward();
        operator_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }

    /// <summary>
    /// Five expressions, the same set as the prologue portrait. The name key is NpcIvanName.
    /// </summary>
    private void Ivan_L_Chat(string text, string expression, string ballonType)
    {
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            ivan_L_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Normal;
        }

        if (expression == "Talk")
        {
            ivan_L_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Talk;
        }

        if (expression == "Smile")
        {
            ivan_L_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Smile;
        }

        if (expression == "Angry")
        {
            ivan_L_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Angry;
        }

        if (expression == "Embarrass")
        {
            ivan_L_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Embarrass;
        }

        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        chat_L_Name.text = Localization.Get("NpcIvanName");
        chat_L_Text.text = Localization.Get(textLine);

        hammerGirl_L.SetActive(false);
        battleGirl_L.SetActive(false);
        operator_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        ivan_L.GetComponent<TweenPosition>().PlayForward();
        ivan_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Right-side counterpart of Ivan_L_Chat.
    /// </summary>
    private void Ivan_R_Chat(string text, string expression, string ballonType)
    {
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            ivan_R_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Normal;
        }

        if (expression == "Talk")
        {
            ivan_R_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Talk;
        }

        if (expression == "Smile")
        {
            ivan_R_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Smile;
        }

        if (expression == "Angry")
        {
            ivan_R_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Angry;
        }

        if (expression == "Embarrass")
        {
            ivan_R_Texture.GetComponent<Renderer>().material.mainTexture = ivan_Embarrass;
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        chat_R_Name.text = Localization.Get("NpcIvanName");
        chat_R_Text.text = Localization.Get(textLine);

        battleGirl_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        ivan_R.GetComponent<TweenPosition>().PlayForward();
        ivan_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }


    /// <summary>
    /// Five expressions with Cry instead of Embarrass. Sending "Embarrass" leaves the previous Kate
    /// texture in place.
    /// </summary>
    private void Kate_L_Chat(string text, string expression, string ballonType)
    {
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            kate_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Normal;
        }

        if (expression == "Talk")
        {
            kate_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Talk;
        }

        if (expression == "Smile")
        {
            kate_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Smile;
        }

        if (expression == "Angry")
        {
            kate_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Angry;
        }

        if (expression == "Cry")
        {
            kate_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cry;
        }

        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        chat_L_Name.text = Localization.Get("NpcKateName");
        chat_L_Text.text = Localization.Get(textLine);

        hammerGirl_L.SetActive(false);
        battleGirl_L.SetActive(false);
        operator_L.SetActive(false);
        ivan_L.SetActive(false);
        // Hides kate_Cap_L, so the two Kate portraits never stand on the left together.
        kate_Cap_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        kate_L.GetComponent<TweenPosition>().PlayForward();
        kate_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Right-side counterpart of Kate_L_Chat.
    /// </summary>
    private void Kate_R_Chat(string text, string expression, string ballonType)
    {
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            kate_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Normal;
        }

        if (expression == "Talk")
        {
            kate_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Talk;
        }

        if (expression == "Smile")
        {
            kate_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Smile;
        }

        if (expression == "Angry")
        {
            kate_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Angry;
        }

        if (expression == "Cry")
        {
            kate_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cry;
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        chat_R_Name.text = Localization.Get("NpcKateName");
        chat_R_Text.text = Localization.Get(textLine);

        battleGirl_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        kate_R.GetComponent<TweenPosition>().PlayForward();
        kate_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }

    /// <summary>
    /// Four expressions with no Cry or Embarrass. It shares the NpcKateName key with Kate_L_Chat,
    /// so both portraits carry the same name and only the image differs.
    /// </summary>
    private void Kate_Cap_L_Chat(string text, string expression, string ballonType)
    {
        chat_L.SetActive(false);

        if (expression == "Normal")
        {
            kate_Cap_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Normal;
        }

        if (expression == "Talk")
        {
            kate_Cap_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Talk;
        }

        if (expression == "Smile")
        {
            kate_Cap_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Smile;
        }

        if (expression == "Angry")
        {
            kate_Cap_L_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Angry;
        }

        TextLineCheck();
        Chat_L_BgSelect(ballonType);
        chat_L_Effect.ResetToBeginning();
        chat_L_Effect.enabled = false;
        chat_L_Text.text = string.Empty;
        chat_L_Effect.enabled = true;
        chat_L_Name.text = Localization.Get("NpcKateName");
        chat_L_Text.text = Localization.Get(textLine);

        hammerGirl_L.SetActive(false);
        battleGirl_L.SetActive(false);
        operator_L.SetActive(false);
        ivan_L.SetActive(false);
        // Hides the plain kate_L, so switching between the two Kate portraits mid-scene replaces
        // one with the other.
        kate_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        kate_Cap_L.GetComponent<TweenPosition>().PlayForward();
        kate_Cap_L.SetActive(true);
        chat_L.GetComponent<TweenAlpha>().PlayForward();
        chat_L.SetActive(true);
    }

    /// <summary>
    /// Right-side counterpart of Kate_Cap_L_Chat. It also hides worker_R.
    /// </summary>
    private void Kate_Cap_R_Chat(string text, string expression, string ballonType)
    {
        chat_R.SetActive(false);

        if (expression == "Normal")
        {
            kate_Cap_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Normal;
        }

        if (expression == "Talk")
        {
            kate_Cap_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Talk;
        }

        if (expression == "Smile")
        {
            kate_Cap_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Smile;
        }

        if (expression == "Angry")
        {
            kate_Cap_R_Texture.GetComponent<Renderer>().material.mainTexture = kate_Cap_Angry;
        }

        TextLineCheck();
        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        chat_R_Name.text = Localization.Get("NpcKateName");
        chat_R_Text.text = Localization.Get(textLine);

        battleGirl_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        worker_R.SetActive(false);
        kate_Cap_R.GetComponent<TweenPosition>().PlayForward();
        kate_Cap_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }


    /// <summary>
    /// Takes no expression because worker_R has no texture holder. Only the balloon, name and line
    /// change.
    /// </summary>
    private void Worker_R_Chat(string text, string ballonType)
    {
        chat_R.SetActive(false);

        Chat_R_BgSelect(ballonType);
        chat_R_Effect.ResetToBeginning();
        chat_R_Effect.enabled = false;
        chat_R_Text.text = string.Empty;
        chat_R_Effect.enabled = true;
        // The key is rebuilt after the typewriter reset here, but still before the
        // Localization.Get that reads it, which is the order that matters.
        TextLineCheck();
        chat_R_Name.text = Localization.Get("NpcWorkerName");
        chat_R_Text.text = Localization.Get(textLine);

        battleGirl_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        kate_Cap_R.GetComponent<TweenPosition>().PlayForward();
        // worker_R is activated directly, with no slide started on it.
        worker_R.SetActive(true);
        chat_R.GetComponent<TweenAlpha>().PlayForward();
        chat_R.SetActive(true);
    }

    #endregion

    #region - 소설 출력 -

    /// <summary>
    /// Narration in the centre box, with no name and no portrait. The side bubbles and portraits
    /// stay as they are, so hide them first with Chat_L_Off and Chat_R_Off if the narration should
    /// stand alone.
    /// </summary>
    private void Image_C_Chat(string text)
    {
        chat_C.SetActive(false);

        chat_C_Effect.ResetToBeginning();
        chat_C_Effect.enabled = false;
        chat_C_Text.text = string.Empty;
        chat_C_Effect.enabled = true;
        // The key is built from the same scenarioNumber and conversationNumber as a spoken line.
        TextLineCheck();
        chat_C_Text.text = Localization.Get(textLine);

        chat_C.GetComponent<TweenAlpha>().PlayForward();
        chat_C.SetActive(true);
    }

    #endregion

    /// <summary>
    /// Hides every portrait on both sides, including worker_R, but leaves the bubbles and their
    /// labels active, unlike Chat_L_Off and Chat_R_Off.
    /// </summary>
    private void SetClose()
    {
        battleGirl_L.SetActive(false);
        battleGirl_R.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        hammerGirl_L.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_L.SetActive(false);
        operator_R.SetActive(false);
        ivan_L.SetActive(false);
        ivan_R.SetActive(false);
        kate_L.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_L.SetActive(false);
        kate_Cap_R.SetActive(false);

        worker_R.SetActive(false);
    }

    /// <summary>
    /// The line key is the stage prefix followed by the step being shown, e.g. "Story_EP1_01_3".
    /// </summary>
    private void TextLineCheck()
    {
        // The int is appended in plain decimal with no padding. For example, the prefix "A_" with
        // step 12 gives "A_12", and with step 3 gives "A_3", not "A_03", so the localization keys
        // must follow the same form.
        textLine = scenarioNumber + conversationNumber;
    }

    /// <summary>
    /// Clears the screen for a step that hands over to a prologue scene. The Next button is hidden
    /// too, so the dialogue waits for that scene's ChatRestart.
    /// </summary>
    private void ChatAllOff()
    {
        // The three helpers touch separate objects, so their order does not matter.
        Chat_L_Off();
        Chat_R_Off();
        Chat_C_Off();
        buttonNextConversation.SetActive(false);
    }

    /// <summary>
    /// Hides the left bubble and all seven left portraits. The labels keep their last text until
    /// the next line overwrites them.
    /// </summary>
    private void Chat_L_Off()
    {
        chat_L.SetActive(false);
        battleGirl_L.SetActive(false);
        battleGirl_Prologue_L.SetActive(false);
        hammerGirl_L.SetActive(false);
        operator_L.SetActive(false);
        ivan_L.SetActive(false);
        kate_L.SetActive(false);
        kate_Cap_L.SetActive(false);
    }

    /// <summary>
    /// Like Chat_L_Off, but it also covers worker_R, for eight right portraits.
    /// </summary>
    private void Chat_R_Off()
    {
        chat_R.SetActive(false);
        battleGirl_R.SetActive(false);
        battleGirl_Prologue_R.SetActive(false);
        hammerGirl_R.SetActive(false);
        operator_R.SetActive(false);
        ivan_R.SetActive(false);
        kate_R.SetActive(false);
        kate_Cap_R.SetActive(false);
        worker_R.SetActive(false);
    }

    private void Chat_C_Off()
    {
        // The centre label keeps its text. Image_C_Chat clears it before typing the next one.
        chat_C.SetActive(false);
    }

    /// <summary>
    /// Shows one pop-up image, in place of any other that is up.
    /// </summary>
    private void PopUpImage(int number)
    {
        // Every pop-up is hidden first, so an index outside popUpImage throws an
        // IndexOutOfRangeException only after the screen has already been cleared of pop-ups.
        PopUpImageEnd();
        popUpImage[number].SetActive(true);
    }

    private void PopUpImageEnd()
    {
        // Walks the whole array, so a pop-up image added in the Inspector is covered without code
        // changes.
        for (int i = 0; i < popUpImage.Length; i++)
        {
            popUpImage[i].SetActive(false);
        }
    }

    public void StartPrologue()
    {
        // The coroutine is started by its name as a string, so renaming StartConversation2 without
        // changing this string makes the call fail at run time instead of compile time. Each call
        // starts a separate instance, and each instance ends in its own ConversationLoad.
        StartCoroutine("StartConversation2");
    }

    IEnumerator StartConversation2()
    {
        // The delay is the sum of two shared timings plus half a second. For example, with
        // waitTime 1 and clearTime 1.5 the load happens 3 seconds after the start.
        yield return new WaitForSeconds(Common.waitTime + Common.clearTime + 0.5f);

        // The screen status is set before the load call, so it already reads Conversation while
        // ConversationLoad runs.
        Common.screenStatus = Common.ScreenStatus.Conversation;
        // GameObject.Find returns only active objects, so an object named "Story" must be active
        // and carry a Story component, or this line throws.
        GameObject.Find("Story").GetComponent<Story>().ConversationLoad();
        yield break;
    }

    IEnumerator StartConversation()
    {
        // Uses the same wait as StartConversation2 and the same two steps after it.
        yield return new WaitForSeconds(Common.waitTime + Common.clearTime + 0.5f);

        Common.screenStatus = Common.ScreenStatus.Conversation;
        GameObject.Find("Story").GetComponent<Story>().ConversationLoad();
        yield break;
    }

    IEnumerator StartEndConversation()
    {
        // Same delay as the conversation coroutines, but it sets the End status and calls EndLoad
        // instead.
        yield return new WaitForSeconds(Common.waitTime + Common.clearTime + 0.5f);

        Common.screenStatus = Common.ScreenStatus.End;
        GameObject.Find("Story").GetComponent<Story>().EndLoad();
        yield break;
    }

    private void Chat_L_BgSelect(string ballonType)
    {
        // Only "Normal", "Shout" and "Mono" are recognised, and the last is "Mono", not
        // "Monologue". For example, "Shout" leaves only chat_L_Shout active. Any other value
        // changes nothing, so the previous balloon stays up.
        if (ballonType == "Normal")
        {
            chat_L_Normal.SetActive(true);
            chat_L_Shout.SetActive(false);
            chat_L_Monologue.SetActive(false);
        }
        if (ballonType == "Shout")
        {
            chat_L_Normal.SetActive(false);
            chat_L_Shout.SetActive(true);
            chat_L_Monologue.SetActive(false);
        }
        if (ballonType == "Mono")
        {
            chat_L_Normal.SetActive(false);
            chat_L_Shout.SetActive(false);
            chat_L_Monologue.SetActive(true);
        }
    }

    private void Chat_R_BgSelect(string ballonType)
    {
        // Same three types and the same rule for unknown values as Chat_L_BgSelect, applied to the
        // right bubble.
        if (ballonType == "Normal")
        {
            chat_R_Normal.SetActive(true);
            chat_R_Shout.SetActive(false);
            chat_R_Monologue.SetActive(false);
        }
        if (ballonType == "Shout")
        {
            chat_R_Normal.SetActive(false);
            chat_R_Shout.SetActive(true);
            chat_R_Monologue.SetActive(false);
        }
        if (ballonType == "Mono")
        {
            chat_R_Normal.SetActive(false);
            chat_R_Shout.SetActive(false);
            chat_R_Monologue.SetActive(true);
        }
    }
}
