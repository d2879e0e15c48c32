/*
 * Holds the game's UI label strings and their screen positions in two static arrays, both indexed
 * by the TEXT_STRING enum, and rewrites child GUIText labels in a scene. GetText and GetTextPos
 * fill their array on first call through CreateTextList and CreateTextPosList, and both builders
 * return at a null check once their array exists, so the contents stay fixed for the rest of the
 * process. Positions come from a base pass chosen by Version.IS_IPHONE_VERSION, followed by
 * several if/else chains keyed on Version.BestFitResolution, where later writes to the same key
 * replace earlier ones. Many of those values are offsets from the MORE_BG element's position, or
 * top-left layout points flipped through ConvertToOriginalFormat. Start reads the action field to
 * either log every child GUIText or copy table strings into children whose names match keys chosen
 * by prefix, and then it disables the component.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Static members form process-wide tables that can be read without any instance, while action and
/// prefix belong to each placed component and only steer its own Start. Several TextBuilder
/// components in one scene therefore share a single string table and a single position table.
/// Whichever caller first reaches GetText or GetTextPos decides when each table gets built.
/// </summary>
public class TextBuilder : MonoBehaviour
{
    /// <summary>
    /// Each member's value is its index into textList and textPosList. Values must be unique and
    /// contiguous from 0 up to TOTAL_COUNT - 1. Two members sharing a value would overwrite each
    /// other's text and position.
    /// </summary>
    public enum TEXT_STRING
    {
        //-----------------------------------------------------------
        //SPLASH
        //-----------------------------------------------------------
        LOADING = 0,
        /// <summary>
        /// Every member carries an explicit number, so inserting one in the middle means
        /// renumbering all later members and TOTAL_COUNT by hand. Adding one just before
        /// TOTAL_COUNT only needs TOTAL_COUNT raised by one. PAUSE gets a string but no branch in
        /// CreateTextPosList positions it, so GetTextPos returns (0, 0) for it.
        /// </summary>
        PAUSE = 1,
        /// <summary>
        /// OPTION_CHOICES is a single entry that holds three option labels. One position therefore
        /// places the whole stacked column, and the blank lines inside its string set the gaps
        /// between the labels.
        /// </summary>
        OPTION_CHOICES = 2,
        OPTION_RETURN_BUTTON = 3,
        BACK_MENU_CONFIRM = 4,
        BACK_MENU_QUIT_GAME_MSG = 5,
        /// <summary>
        /// This member has the same text as OPTION_RETURN_BUTTON but its own slot, so the two can
        /// be placed apart. In Resolution800x480 it is copied from OPTION_RETURN_BUTTON, and in
        /// Resolution320x240 the two differ by 1 px in y.
        /// </summary>
        BACK_MENU_RETURN_BUTTON = 6,

        //-----------------------------------------------------------
        //KEYBOARD
        //-----------------------------------------------------------
        KEYBOARD_UPPER_ROW1 = 7,
        /// <summary>
        /// The four upper-case rows get strings in CreateTextList, but no branch of
        /// CreateTextPosList gives them a position. GetTextPos returns (0, 0) for these four, and
        /// only the lower rows and their touch copies are placed.
        /// </summary>
        KEYBOARD_UPPER_ROW2 = 8,
        KEYBOARD_UPPER_ROW3 = 9,
        KEYBOARD_UPPER_ROW4 = 10,
        KEYBOARD_LOWER_ROW1 = 11,
        KEYBOARD_LOWER_ROW2 = 12,
        KEYBOARD_LOWER_ROW3 = 13,
        KEYBOARD_LOWER_ROW4 = 14,
        KEYBOARD_LOWER_ROW1_TOUCH = 15,  //char set for touch characters
        /// <summary>
        /// The touch rows get positions but no string, so GetText returns null for all four. They
        /// exist only to index textPosList.
        /// </summary>
        KEYBOARD_LOWER_ROW2_TOUCH = 16,
        KEYBOARD_LOWER_ROW3_TOUCH = 17,
        KEYBOARD_LOWER_ROW4_TOUCH = 18,

        //-----------------------------------------------------------
        //RANK
        //-----------------------------------------------------------
        RANKING = 19,

        //-----------------------------------------------------------
        //IN-GAME
        //-----------------------------------------------------------
        INGAME_TURN_OVER_MSG = 20,
        INGAME_END_TURN = 21,
        INGAME_COMP_TURN = 22,
        INGAME_BATTLE_PLAYER1_TURN = 23,
        INGAME_BATTLE_PLAYER2_TURN = 24,
        /// <summary>
        /// INGAME_TURN_BUTTON, INGAME_END_GAME_BUTTON and INGAME_INPUT_BUTTON all carry the text
        /// "OK" but use separate slots because their positions can differ. Three first-chain
        /// branches copy END_GAME from TURN_BUTTON, the other passes give the two the same point,
        /// and INPUT_BUTTON sits elsewhere in each.
        /// </summary>
        INGAME_TURN_BUTTON = 25,
        INGAME_BATTLE_SETUP_BEGIN_MSG1 = 26,
        INGAME_BATTLE_SETUP_BEGIN_MSG2 = 27,
        INGAME_BATTLE_SETUP_END_MSG = 28,
        INGAME_SETUP_BEGIN_MSG1 = 29,
        INGAME_SETUP_BEGIN_MSG2 = 30,
        INGAME_SETUP_END_MSG = 31,
        INGAME_YOUR_TURN = 32,
        INGAME_END_GAME_BUTTON = 33,
        INGAME_YOU_WIN = 34,
        INGAME_YOU_LOSE = 35,
        INGAME_DRAW_GAME = 36,
        INGAME_CONGRATULATION = 37,
        INGAME_YOU_HAVE_WON = 38,
        /// <summary>
        /// INGAME_SINGLE_MEDAL and INGAME_MULTI_MEDAL get identical positions in every branch that
        /// sets them, so only their text tells them apart on screen.
        /// </summary>
        INGAME_SINGLE_MEDAL = 39,
        INGAME_MULTI_MEDAL = 40,
        INGAME_NO_MEDAL = 41,
        INGAME_PLAYER_SCORE = 42,
        /// <summary>
        /// INGAME_BATTLE_PLAYER1_SCORE and INGAME_BATTLE_PLAYER2_SCORE get positions in the base
        /// pass and in every first-chain branch, but CreateTextList assigns them no string, so
        /// GetText returns null for both.
        /// </summary>
        INGAME_BATTLE_PLAYER1_SCORE = 43,
        INGAME_BATTLE_PLAYER2_SCORE = 44,
        INGAME_PLAYER_WIN = 45,
        INGAME_PLAYER_DRAW = 46,
        INGAME_INPUT_BUTTON = 47,
        INGAME_PLAYER1_NAME = 48,
        INGAME_PLAYER2_NAME = 49,
        INGAME_COMP_NAME = 50,
        /// <summary>
        /// The six ranking slots from INGAME_RANK_NUM1 to INGAME_RANK_SCORE2 get positions only.
        /// CreateTextList leaves all six null, so any text drawn there has to come from elsewhere.
        /// </summary>
        INGAME_RANK_NUM1 = 51,
        INGAME_RANK_NAME1 = 52,
        INGAME_RANK_SCORE1 = 53,
        INGAME_RANK_NUM2 = 54,
        INGAME_RANK_NAME2 = 55,
        INGAME_RANK_SCORE2 = 56,

        //-----------------------------------------------------------
        //MORE
        //-----------------------------------------------------------
        MORE_ABOUT = 57,
        /// <summary>
        /// Every MORE member is placed only by the second resolution chain in CreateTextPosList,
        /// and the base pass never touches them, so IS_IPHONE_VERSION has no effect on their
        /// positions.
        /// </summary>
        MORE_FLEET = 58,
        MORE_TUTORIAL = 59,
        MORE_ABOUT_MSG = 60,
        MORE_FLEET_OFFENSE = 61,
        MORE_FLEET_DEFENSE = 62,
        MORE_FLEET_MOBILITY = 63,
        MORE_FLEET_WEAPON = 64,
        MORE_FLEET_PATTERN = 65,
        MORE_SKIP = 66,
        MORE_LEAVE_MSG = 67,
        MORE_CONFIRM = 68,
        /// <summary>
        /// Only SHIP_NAME1 and SHIP_WEAPON1 receive positions. SHIP_NAME2 to SHIP_NAME5 and
        /// SHIP_WEAPON2 to SHIP_WEAPON5 have strings, but GetTextPos returns (0, 0) for them.
        /// </summary>
        SHIP_NAME1 = 69,
        SHIP_NAME2 = 70,
        SHIP_NAME3 = 71,
        SHIP_NAME4 = 72,
        SHIP_NAME5 = 73,
        SHIP_WEAPON1 = 74,
        SHIP_WEAPON2 = 75,
        SHIP_WEAPON3 = 76,
        SHIP_WEAPON4 = 77,
        SHIP_WEAPON5 = 78,
        /// <summary>
        /// Among the six tutorial titles, only MORE_TUT_P1_TITLE is positioned. The P2 to P6 titles
        /// keep (0, 0), while every tutorial message is positioned.
        /// </summary>
        MORE_TUT_P1_TITLE = 79,
        MORE_TUT_P1_MSG1 = 80,
        MORE_TUT_P1_MSG2 = 81,
        MORE_TUT_P1_MSG3 = 82,
        MORE_TUT_P2_TITLE = 83,
        MORE_TUT_P2_MSG1 = 84,
        MORE_TUT_P2_MSG2 = 85,
        MORE_TUT_P2_MSG3 = 86,
        MORE_TUT_P2_MSG4 = 87,
        MORE_TUT_P3_TITLE = 88,
        MORE_TUT_P3_MSG1 = 89,
        MORE_TUT_P3_MSG2 = 90,
        MORE_TUT_P4_TITLE = 91,
        MORE_TUT_P4_MSG1 = 92,
        MORE_TUT_P4_MSG2 = 93,
        MORE_TUT_P4_MSG3 = 94,
        MORE_TUT_P5_TITLE = 95,
        MORE_TUT_P5_MSG1 = 96,
        MORE_TUT_P5_MSG2 = 97,
        MORE_TUT_P6_TITLE = 98,
        MORE_TUT_P6_MSG1 = 99,
        MORE_TUT_P6_MSG2 = 100,
        /// <summary>
        /// MORE_TUT_PAGE has a position in every branch of the second chain but no string, so
        /// GetText returns null for it.
        /// </summary>
        MORE_TUT_PAGE = 101,

        //-----------------------------------------------------------
        //BATTLE
        //-----------------------------------------------------------
        BATTLE_THEME_NAME1 = 102,
        /// <summary>
        /// Of the battle-select members, BATTLE_LOCK, BATTLE_HEAD_2_HEAD and BATTLE_ROUNDS get
        /// strings but no position in any chain, so GetTextPos returns (0, 0) for them.
        /// </summary>
        BATTLE_THEME_NAME2 = 103,
        BATTLE_THEME_NAME3 = 104,
        BATTLE_THEME_NAME4 = 105,
        BATTLE_LOCK = 106,
        /// <summary>
        /// BATTLE_20_ROUNDS is positioned by every branch of the third chain. Its text repeats the
        /// round count that MORE_TUT_P6_MSG1 also states, so the two strings are edited separately.
        /// </summary>
        BATTLE_20_ROUNDS = 107,
        BATTLE_SINGLE_PLAYER = 108,
        BATTLE_HEAD_2_HEAD = 109,
        BATTLE_MAP = 110,
        BATTLE_ROUNDS = 111,
        BATTLE_CONFIRM_BUTTON = 112,

        //-----------------------------------------------------------
        //OPTION
        //-----------------------------------------------------------
        OPTION = 113,
        /// <summary>
        /// OPTION_BACK_BUTTON holds the text "Confirm", and on every resolution except
        /// Resolution320x240_480320Resource it gets a fixed raw position rather than one derived
        /// from center.
        /// </summary>
        OPTION_BACK_BUTTON = 114,
        OPTION_BACK_MSG = 115,
        /// <summary>
        /// OPTION_RESTORE is the only option key that the Start import path reads, through the
        /// "MainMenu/Option" prefix.
        /// </summary>
        OPTION_RESTORE = 116,

        //-----------------------------------------------------------
        //RANK
        //-----------------------------------------------------------
        RANK = 117,
        /// <summary>
        /// In every rank-chain branch, RANK and RANK_MEDAL are placed on the same y row, the same
        /// way the MORE tab labels are.
        /// </summary>
        RANK_MEDAL = 118,
        RANK_MEDAL_NAME1 = 119,
        RANK_MEDAL_DESC1 = 120,
        RANK_MEDAL_NAME2 = 121,
        RANK_MEDAL_DESC2 = 122,
        RANK_MEDAL_NAME3 = 123,
        RANK_MEDAL_DESC3 = 124,
        /// <summary>
        /// PLAYER_1 to PLAYER_10 get fixed strings in CreateTextList but no position in any chain.
        /// </summary>
        PLAYER_1 = 125,
        PLAYER_2 = 126,
        PLAYER_3 = 127,
        PLAYER_4 = 128,
        PLAYER_5 = 129,
        PLAYER_6 = 130,
        PLAYER_7 = 131,
        PLAYER_8 = 132,
        PLAYER_9 = 133,
        PLAYER_10 = 134,
        //-----------------------------------------------------------
        // SPLASH
        //-----------------------------------------------------------
        SPLASH_ENABLE_SOUND = 135,
        /// <summary>
        /// SPLASH_LOADING, LOADING and LOADING_SPLASH are three separate keys. Branches of the last
        /// chain give them equal or different positions, and some branches leave LOADING unset.
        /// </summary>
        SPLASH_LOADING = 136,

        //-----------------------------------------------------------
        //KEYBOARD
        //-----------------------------------------------------------
        KEY_SIZE = 137,
        /// <summary>
        /// The KEY_OFFSET_AND_SEPARTOR slots and KEY_SIZE store keyboard metrics in textPosList and
        /// never get a string, so GetText returns null for them.
        /// </summary>
        KEY_OFFSET_AND_SEPARTOR1 = 138,
        KEY_OFFSET_AND_SEPARTOR2 = 139,
        KEY_OFFSET_AND_SEPARTOR3 = 140,
        KEY_OFFSET_AND_SEPARTOR4 = 141,
        /// <summary>
        /// KEY_NAME gets a position in every branch of the last chain but no string.
        /// </summary>
        KEY_NAME = 142,
        //-----------------------------------------------------------
        // LOADING
        //-----------------------------------------------------------
        LOADING_SPLASH = 143,
        /// <summary>
        /// LOADING_SPLASH and LOADING_MAINMENU get positions only, and CreateTextList leaves both
        /// null.
        /// </summary>
        LOADING_MAINMENU = 144,
        //-----------------------------------------------------------
        // COPYRIGHT
        //-----------------------------------------------------------
        SPLASH_COPYRIGHT = 145,
        /// <summary>
        /// POPUP_COPYRIGHT is the only member whose string depends on the resolution, while
        /// POPUP_YES and SPLASH_COPYRIGHT use fixed text.
        /// </summary>
        POPUP_COPYRIGHT = 146,
        POPUP_YES = 147,


        /// <summary>
        /// Keep this member last and equal to the number of entries, because both arrays are
        /// allocated with this length.
        /// </summary>
        TOTAL_COUNT = 148
    }

    /// <summary>
    /// This is public and static, so code that reads the array directly instead of through GetText
    /// sees null until CreateTextList has run. Any entry written from outside also changes what
    /// GetText returns later.
    /// </summary>
    public static String[] textList;
    /// <summary>
    /// Most slots hold label positions, but the KEY_SIZE and KEY_OFFSET_AND_SEPARTOR slots hold
    /// sizes and spacings, so a reader has to know which kind a key stores. Like textList, this is
    /// null until its builder runs.
    /// </summary>
    public static Vector2[] textPosList;
    /// <summary>
    /// As a public field of a MonoBehaviour it is serialized by Unity, so its value normally comes
    /// from the scene. Start reads it once.
    /// </summary>
    public ACTION action;
    /// <summary>
    /// Start reads prefix only when action is IMPORT_FONT, where it is compared against fixed
    /// path-like strings to pick which keys to fill.
    /// </summary>
    public String prefix;

    /// <summary>
    /// Builds the string table once. Later calls return at the null check, so strings set here are
    /// fixed for the life of the process. A slot left unassigned stays null, and GetText hands that
    /// null back.
    /// </summary>
    public static void CreateTextList()
    {
        // This guard makes the method idempotent. Because the check and the allocation are not
        // atomic, calls should come from the main thread.
        if (textList != null) return;
        // The array is sized by TOTAL_COUNT and indexed by each enum value cast to int.
        // TOTAL_COUNT must therefore stay one past the highest value, or the last entries throw
        // IndexOutOfRange.
        textList = new String[(int)TEXT_STRING.TOTAL_COUNT];
        // Order does not matter in this block, because each assignment writes its own slot and
        // nothing reads the table while it is being filled. The only branch is the resolution
        // switch for POPUP_COPYRIGHT at the end.
        textList[(int)TEXT_STRING.LOADING] = "Loading";
        textList[(int)TEXT_STRING.PAUSE] = "Pause";
        // The double newlines put a blank line between SFX, Music and Sensitivity. Changing the
        // number of newlines moves the lower two labels relative to the single anchor position
        // that OPTION_CHOICES gets.
        textList[(int)TEXT_STRING.OPTION_CHOICES] = "SFX\n\nMusic\n\nSensitivity";
        textList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = "Main Menu";
        textList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = "Confirm";
        // The embedded newline splits the confirmation into two lines under one position, so any
        // position change moves both lines together.
        textList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = "Are you sure you want to quit the game?\nCurrent game progress will be lost!";
        textList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = "Main Menu";
        // Keys within a row are separated by tab characters. Splitting the four rows on tabs gives
        // 10, 10, 9 and 7 characters, which matches the four indents in the Resolution800x480
        // keyboard layout.
        textList[(int)TEXT_STRING.KEYBOARD_UPPER_ROW1] = "1\t2\t3\t4\t5\t6\t7\t8\t9\t0";
        textList[(int)TEXT_STRING.KEYBOARD_UPPER_ROW2] = "Q\tW\tE\tR\tT\tY\tU\tI\tO\tP";
        textList[(int)TEXT_STRING.KEYBOARD_UPPER_ROW3] = "A\tS\tD\tF\tG\tH\tJ\tK\tL";
        textList[(int)TEXT_STRING.KEYBOARD_UPPER_ROW4] = "Z\tX\tC\tV\tB\tN\tM";
        // Lower row 1 holds the same digits as upper row 1, since digits have no case, so the two
        // stay equal when one is edited.
        textList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = "1\t2\t3\t4\t5\t6\t7\t8\t9\t0";
        textList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = "q\tw\te\tr\tt\ty\tu\ti\to\tp";
        textList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = "a\ts\td\tf\tg\th\tj\tk\tl";
        textList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = "z\tx\tc\tv\tb\tn\tm";
        textList[(int)TEXT_STRING.RANKING] = "Ranking";
        // The %1 and %2 markers stay in the stored text, and nothing in this class replaces them,
        // so a caller has to substitute the player numbers before display. GetText returns the raw
        // template.
        textList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = "Player %1 - Your turn is now over. \n\n Player %2 - Get ready to go!";
        textList[(int)TEXT_STRING.INGAME_END_TURN] = "End turn?";
        textList[(int)TEXT_STRING.INGAME_COMP_TURN] = "Computer's turn";
        textList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = "Player 2 - Pass the device back to Player 1";
        textList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = "Player 1 - Pass the device to Player 2";
        textList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = "OK";
        // The %1 marker here, like the one in INGAME_PLAYER_SCORE and INGAME_PLAYER_WIN, is left
        // for the caller to fill.
        textList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = "Player %1 - Place your ships at any desired spots.";
        // The run of spaces between "Tap" and "to" leaves a gap, and the layout comments further
        // down place a button in it. Removing or adding spaces shifts "to confirm." against that
        // button.
        textList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = "Tap          to confirm.";
        textList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = "The battle will begin immediately!";
        textList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = "Position your fleet starting formation";
        textList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = "Tap          to confirm.";
        textList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = "Bombs away! Let the battle begin!";
        textList[(int)TEXT_STRING.INGAME_YOUR_TURN] = "Your turn";
        textList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = "OK";
        textList[(int)TEXT_STRING.INGAME_YOU_WIN] = "You WIN!";
        textList[(int)TEXT_STRING.INGAME_YOU_LOSE] = "You LOSE!";
        textList[(int)TEXT_STRING.INGAME_DRAW_GAME] = "It's a DRAW";
        textList[(int)TEXT_STRING.INGAME_CONGRATULATION] = "CONGRATULATIONS!";
        // The trailing space is part of the stored value, so text appended after it keeps a gap.
        // INGAME_SINGLE_MEDAL and INGAME_MULTI_MEDAL are then positioned at a shared point.
        textList[(int)TEXT_STRING.INGAME_YOU_HAVE_WON] = "You have won ";
        textList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = "a new medal.";
        textList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = "new medals.";
        textList[(int)TEXT_STRING.INGAME_NO_MEDAL] = "No medals achieved";
        // The string ends with " : " so that a score appended after it follows the colon with a
        // gap. The %1 marker is left for the caller.
        textList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = "Player %1 score : ";
        textList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = "Player %1 WINS!";
        textList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = "It's a DRAWN";
        textList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = "OK";
        textList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = "Player 1";
        textList[(int)TEXT_STRING.INGAME_PLAYER2_NAME] = "Player 2";
        textList[(int)TEXT_STRING.INGAME_COMP_NAME] = "Computer";
        //---------------------------------------------------------------
        textList[(int)TEXT_STRING.MORE_ABOUT] = "ABOUT";
        textList[(int)TEXT_STRING.MORE_FLEET] = "FLEET";
        textList[(int)TEXT_STRING.MORE_TUTORIAL] = "TUTORIAL";
        // The %1 marker sits where the version number is written. Like every other placeholder in
        // this table it is not replaced here, and the trailing blank lines add space below the
        // message.
        textList[(int)TEXT_STRING.MORE_ABOUT_MSG] = "iSink U is developed by Example Studio, Inc.\n\nTo learn more about this game and Example Studio, \n please visit: www.studio.example \n\nVersion: %1\n\n ";
        textList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = "Offense:";
        textList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = "Defense:";
        textList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = "Mobility:";
        textList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = "Weapon:";
        textList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = "Attack pattern:";
        textList[(int)TEXT_STRING.MORE_SKIP] = "Skip";
        // The double newline leaves a blank line inside the prompt, so the text occupies three
        // lines from a single position.
        textList[(int)TEXT_STRING.MORE_LEAVE_MSG] = "You are about to leave the game  \n\nand launch the web browser. Proceed?";
        textList[(int)TEXT_STRING.MORE_CONFIRM] = "Confirm";
        // Ship names and weapon names come in five numbered pairs. Only entry 1 of each set gets a
        // position, so the remaining entries depend on a caller placing them.
        textList[(int)TEXT_STRING.SHIP_NAME1] = "PATROL BOAT";
        textList[(int)TEXT_STRING.SHIP_NAME2] = "SUBMARINE";
        textList[(int)TEXT_STRING.SHIP_NAME3] = "CRUISER";
        textList[(int)TEXT_STRING.SHIP_NAME4] = "BATTLESHIP";
        textList[(int)TEXT_STRING.SHIP_NAME5] = "CARRIER";
        textList[(int)TEXT_STRING.SHIP_WEAPON1] = "Styx";
        textList[(int)TEXT_STRING.SHIP_WEAPON2] = "Stingray";
        textList[(int)TEXT_STRING.SHIP_WEAPON3] = "Sunburn";
        textList[(int)TEXT_STRING.SHIP_WEAPON4] = "Starfish";
        textList[(int)TEXT_STRING.SHIP_WEAPON5] = "Shipwreck";

        // The tutorial messages use embedded newlines, and the line counts they produce match the
        // tsize multipliers in CreateTextPosList. A wrapped message that gains a line must also
        // move the messages below it.
        textList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = "NAVIGATION";
        textList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = "1. Swipe with one finger \nto pan";
        textList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = "2. Swipe with two fingers\nto rotate the camera \nview";
        textList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = "3. Pinch your fingers to\nzoom in and out";

        textList[(int)TEXT_STRING.MORE_TUT_P2_TITLE] = "MOVING SHIPS";
        // Page 2 messages span 1, 2, 2 and 1 lines, so the running line totals before MSG2, MSG3
        // and MSG4 are 1, 3 and 5. These are the multipliers used for this page in every tutorial
        // layout.
        textList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = "1. Tap a ship to select it";
        // The spaces after "Tap" leave room for an icon, the same way as in the setup messages.
        // The text and the gap move together because they share one position.
        textList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = "2. Tap         and drag the \nship to move";
        textList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = "3. Tap         and         to\nrotate";
        textList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = "4. Tap            to drop";

        textList[(int)TEXT_STRING.MORE_TUT_P3_TITLE] = "ACTION POINTS";
        textList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = "You have 5 Action Points\neach round.";
        // Page 3 MSG1 spans 2 lines, so MSG2 is placed 2 line pitches lower. This MSG2 spans 4
        // lines and is the last message on the page.
        textList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = "After selecting an action,\npoints in the bar will\nblink indicating how\nmany points it will use.";

        textList[(int)TEXT_STRING.MORE_TUT_P4_TITLE] = "ATTACK";
        // Page 4 MSG1 and MSG2 span 2 lines each, which gives the multipliers 2 and 4 used for
        // MSG2 and MSG3.
        textList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = "Each ship has two types\nof weapons.";
        textList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = "The primary weapon\ntargets one spot.";
        textList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = "The advanced weapon\ntargets multiple spots.";

        textList[(int)TEXT_STRING.MORE_TUT_P5_TITLE] = "EVASION";
        // Page 5 MSG1 spans 3 lines, so MSG2 uses the multiplier 3.
        textList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = "Move your ships around\nto avoid your enemy's\nmissiles/bombs.";
        textList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = "Once a ship has been \nhit, it won't be able\nto move.";

        textList[(int)TEXT_STRING.MORE_TUT_P6_TITLE] = "ROUNDS";
        // Page 6 MSG1 spans 2 lines, so MSG2 uses the multiplier 2. The round count in this text
        // is kept separately from BATTLE_20_ROUNDS.
        textList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = "Each single player battle\nonly has 20 rounds.";
        textList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = "So plan strategically and\nuse your time wisely in\norder to sink all of your\nopponent's ships!";

        //---------------------------------------------------------------
        textList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = "Frozen Front";
        // The four theme names line up with BATTLE_THEME_NAME1 to BATTLE_THEME_NAME4, which every
        // branch of the third chain places in a top-to-bottom column.
        textList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = "Tropical";
        textList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = "War Zone";
        textList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = "Bubbly Bay";
        textList[(int)TEXT_STRING.BATTLE_LOCK] = "Locked";
        textList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = "20 Rounds";
        textList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = "SINGLE PLAYER";
        textList[(int)TEXT_STRING.BATTLE_HEAD_2_HEAD] = "HEAD 2 HEAD";
        // The trailing space in "Map " and the leading space in " Rounds" are part of the stored
        // values, so anything joined to them keeps a gap.
        textList[(int)TEXT_STRING.BATTLE_MAP] = "Map ";
        textList[(int)TEXT_STRING.BATTLE_ROUNDS] = " Rounds";
        textList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = "Start";
        //---------------------------------------------------------------
        textList[(int)TEXT_STRING.OPTION] = "OPTIONS";
        textList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = "Confirm";
        // This reset prompt sits under OPTION_BACK_MSG. That key's position is a fixed raw point
        // on most resolutions, and it matches the turn button only on
        // Resolution320x240_480320Resource.
        textList[(int)TEXT_STRING.OPTION_BACK_MSG] = "Are you sure you want to reset the volumes?";
        textList[(int)TEXT_STRING.OPTION_RESTORE] = "Restore";
        //---------------------------------------------------------------
        textList[(int)TEXT_STRING.RANK] = "RANKING";
        textList[(int)TEXT_STRING.RANK_MEDAL] = "MEDAL";
        textList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = "UNTOUCHABLE";
        // The medal descriptions are pre-wrapped with newlines, and only RANK_MEDAL_DESC1 has a
        // position, so the other two need placing by a caller if shown.
        textList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = "Awarded for winning \nwith your BattleShip \nstill afloat.";
        textList[(int)TEXT_STRING.RANK_MEDAL_NAME2] = "WINDFALL";
        textList[(int)TEXT_STRING.RANK_MEDAL_DESC2] = "Awarded for hitting a\ntarget with the first shot\ntaken with the primary\nweapon.";
        textList[(int)TEXT_STRING.RANK_MEDAL_NAME3] = "CLOSECALL";
        textList[(int)TEXT_STRING.RANK_MEDAL_DESC3] = "Awarded for winning a\nbattle with two or less \nships left.";
        //---------------------------------------------------------------
        textList[(int)TEXT_STRING.PLAYER_1] = "Ernie";
        textList[(int)TEXT_STRING.PLAYER_2] = "Madison";
        textList[(int)TEXT_STRING.PLAYER_3] = "Mark";
        textList[(int)TEXT_STRING.PLAYER_4] = "Lynette";
        textList[(int)TEXT_STRING.PLAYER_5] = "Kenny";
        textList[(int)TEXT_STRING.PLAYER_6] = "Zack";
        textList[(int)TEXT_STRING.PLAYER_7] = "Marco";
        textList[(int)TEXT_STRING.PLAYER_8] = "Ada";
        textList[(int)TEXT_STRING.PLAYER_9] = "Calvin";
        textList[(int)TEXT_STRING.PLAYER_10] = "Keith";
        // SPLASH_ENABLE_SOUND and SPLASH_LOADING are placed by the last chain of
        // CreateTextPosList, which sets both on every listed resolution.
        textList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = "Enable music and SFX?";
        textList[(int)TEXT_STRING.SPLASH_LOADING] = "Loading";
        textList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = "© 2010 Example Studio, Inc. All Rights Reserved.";
        // Only POPUP_COPYRIGHT depends on the resolution. The variants differ in where newlines
        // break the text and in whether two spaces or one follow each sentence, so smaller layouts
        // get shorter lines.
        switch (Version.BestFitResolution)
        {
            case SupportedResolution.Resolution1024x768:
                // This case, Resolution1024x600, Resolution320x240 and default all store the same
                // unbroken string with double spaces, so editing the message means changing all
                // four.
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed.  " +
                "Please make sure you have added your account to the system accounts.  " +
                "If you have further problems, please contact cs@studio.example";
                break;
            case SupportedResolution.Resolution1024x600:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed.  " +
                "Please make sure you have added your account to the system accounts.  " +
                "If you have further problems, please contact cs@studio.example";
                break;
            // Resolution800x480 adds two line breaks, one after "your" and one after "problems,",
            // which splits the message into three lines.
            case SupportedResolution.Resolution800x480:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed. " +
                    "Please make sure you have added your\naccount to the system accounts. " +
                    "If you have further problems,\n please contact cs@studio.example";
                break;

            // The two case labels share one body, so Resolution480x320 and Resolution960x640 get
            // identical text with three line breaks.
            case SupportedResolution.Resolution480x320:
            case SupportedResolution.Resolution960x640:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed. " + 
                    "Please make sure you\nhave added your account to the system accounts.\n" + 
                    "If you have further problems, please contact\ncs@studio.example";
                break;            
            // This variant has four line breaks and is the most heavily wrapped of the set.
            case SupportedResolution.Resolution320x240_480320Resource:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed. " +
                    "Please\nmake sure you have added your\naccount to the system accounts.\n" +
                    "If you have further problems,\nplease contact cs@studio.example";
                break;
            case SupportedResolution.Resolution320x240:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed.  " +
                "Please make sure you have added your account to the system accounts.  " +
                "If you have further problems, please contact cs@studio.example";
                break;
            // Any BestFitResolution value that the cases above do not list falls here and gets the
            // unbroken text.
            default:
                textList[(int)TEXT_STRING.POPUP_COPYRIGHT] = "Your game is not licensed.  " +
                "Please make sure you have added your account to the system accounts.  " +
                "If you have further problems, please contact cs@studio.example";
                break;
        }
        // POPUP_YES is set after the switch, so it gets the same text on every resolution.
        textList[(int)TEXT_STRING.POPUP_YES] = "YES";
    }

    /// <summary>
    /// Builds every label position once, in screen pixels. A broad iPhone-or-not pass runs first,
    /// then per-resolution passes overwrite it, so for any key the last matching assignment wins.
    /// Keys no branch assigns stay Vector2.zero, which is the bottom-left corner.
    /// </summary>
    public static void CreateTextPosList()
    {
        // After the first call, positions are frozen. If the resolution or Screen size changes
        // later, the stale values are kept.
        if (textPosList != null)
            return;
        // Vector2 is a struct, so new entries start as (0, 0) rather than null, and a missed key
        // gives no null to detect. Because the field is set before the filling steps below, a
        // second call made after a fill that threw part-way returns at the null check with the
        // partly filled array.
        textPosList = new Vector2[(int)TEXT_STRING.TOTAL_COUNT];

        // Every center-relative position below is an offset from the MORE_BG UI element. That
        // includes in-game, option and keyboard labels, so moving that element shifts all of them.
        Vector2 center = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_BG);

        // This base pass is partly overwritten by the BestFitResolution chain that follows.
        // Reordering the two would let these defaults clobber the device-specific values.
        if (Version.IS_IPHONE_VERSION)
        {
            // Because of the null guard above, this log line prints at most once per process.
            Debug.Log("IPHONE");
            // The iPhone base values are raw bottom-up pixels and are not passed through
            // ConvertToOriginalFormat, unlike the non-iPhone block below.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(170, 230);
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(100, 180);
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(220, 240);
            // The two ranking columns sit on y 210. Column one runs number 50, name 70, score 220,
            // and column two runs 260, 290, 430, so each name starts 20 or 30 px after its number.
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(50, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(70, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(220, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(260, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(290, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(430, 210);
            // Most single-line turn messages share y 160 or 180 here, and only their x changes
            // with text length, so they appear on the same band of the panel.
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(120, 180);
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(200, 160);
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(180, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(100, 160);
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(80, 180);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(185, 140);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(110, 180);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(180, 140);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(115, 160);
            // INGAME_YOUR_TURN sits 10 px above the 160 band the other turn messages use.
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(200, 170);
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(171, 200);
            // The result labels sit at y 245, near the top of the panel in bottom-up pixels. Win
            // and lose share x 190, while the draw and player-win labels start 20 px further left
            // at 170.
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = new Vector2(170, 245);
            // At y 75 this sits low on the screen, between the y 55 button row and the middle
            // messages.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(180, 75);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(170, 245);
            // In this pass player 2's score is 50 px above player 1's (225 against 175). The
            // Resolution960x640 and Resolution480x320 branches reverse this to 205 and 155, so on
            // those devices player 1 is drawn above.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(180, 175);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(180, 225);
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(240, 55);

            // The keyboard rows step down 35 px each (200, 165, 130, 95), with x indents of 70,
            // 40, 70 and 100 for the stagger.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(70, 200);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(40, 165);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(70, 130);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(100, 95);

            // Here the touch rows equal the drawn rows, so tap areas and characters coincide
            // unless a later branch changes one set.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = new Vector2(70, 200);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = new Vector2(40, 165);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = new Vector2(70, 130);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = new Vector2(100, 95);

            // At y 279 this name label sits near the top edge in bottom-up pixels.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(45, 279);
        }
        else
        {
            // Non-iPhone defaults are written in top-left layout coordinates and flipped through
            // ConvertToOriginalFormat. The per-device branches later replace most of them.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = ConvertToOriginalFormat(new Vector2(376, 284));
            // Example: with SCREEN_HEIGHT H, (458, 602) becomes (458, H - 602). For
            // Resolution480x320, Resolution960x640 and Resolution320x240_480320Resource the
            // conversion returns its input, so these top-left values would pass through unflipped,
            // but those branches below overwrite these keys.
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = ConvertToOriginalFormat(new Vector2(458, 602));
            // BACK_MENU_CONFIRM, INGAME_TURN_BUTTON and INGAME_END_GAME_BUTTON all use (782, 590),
            // one shared button corner.
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = ConvertToOriginalFormat(new Vector2(782, 590));
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = ConvertToOriginalFormat(new Vector2(306, 332));
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = ConvertToOriginalFormat(new Vector2(458, 602));
            textPosList[(int)TEXT_STRING.RANKING] = ConvertToOriginalFormat(new Vector2(468, 234));
            // Both ranking columns share layout y 308. Column one runs 226, 267, 480 and column
            // two runs 534, 589, 785.
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = ConvertToOriginalFormat(new Vector2(226, 308));
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = ConvertToOriginalFormat(new Vector2(267, 308));
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = ConvertToOriginalFormat(new Vector2(480, 308));
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = ConvertToOriginalFormat(new Vector2(534, 308));
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = ConvertToOriginalFormat(new Vector2(589, 308));
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = ConvertToOriginalFormat(new Vector2(785, 308));
            // The turn and end-turn prompts share layout y 330, so after the flip they sit on the
            // same line and differ only in x.
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = ConvertToOriginalFormat(new Vector2(346, 330));
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = ConvertToOriginalFormat(new Vector2(466, 330));
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = ConvertToOriginalFormat(new Vector2(434, 330));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = ConvertToOriginalFormat(new Vector2(327, 330));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = ConvertToOriginalFormat(new Vector2(303, 330));
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = ConvertToOriginalFormat(new Vector2(782, 590));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = ConvertToOriginalFormat(new Vector2(271, 330));
            // "Tap " , button , " to confirm"
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = ConvertToOriginalFormat(new Vector2(404, 410));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = ConvertToOriginalFormat(new Vector2(346, 330));
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = ConvertToOriginalFormat(new Vector2(320, 330));
            // "Tap " , button , " to confirm"
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = ConvertToOriginalFormat(new Vector2(404, 410));
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = ConvertToOriginalFormat(new Vector2(306, 332));
            // INGAME_YOUR_TURN also uses layout y 330, unlike the iPhone pass, where it is 10 px
            // above the other prompts.
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = ConvertToOriginalFormat(new Vector2( 456, 330));
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = ConvertToOriginalFormat(new Vector2(782, 590));
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = ConvertToOriginalFormat(new Vector2(382, 240));
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = ConvertToOriginalFormat(new Vector2(382, 240));
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = ConvertToOriginalFormat(new Vector2(431, 240));
            // Layout y 185 lies above 330, so after the flip the result labels are drawn higher on
            // screen than the turn prompts.
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = ConvertToOriginalFormat(new Vector2(430, 185));
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = ConvertToOriginalFormat(new Vector2(430, 185));
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = ConvertToOriginalFormat(new Vector2(415, 185));
            // Layout y 608 puts the score near the bottom after the flip, just below the 590
            // button row.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = ConvertToOriginalFormat(new Vector2(410, 608));
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = ConvertToOriginalFormat(new Vector2(415, 185));
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = ConvertToOriginalFormat(new Vector2(415, 185));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = ConvertToOriginalFormat(new Vector2(440, 248));
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = ConvertToOriginalFormat(new Vector2(440, 288));
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = ConvertToOriginalFormat(new Vector2(512, 590));

            // The layout rows are 78, 78 and 82 px apart (275, 353, 431, 513), and after the flip
            // they run downward on screen in that order.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = ConvertToOriginalFormat(new Vector2(264, 275));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = ConvertToOriginalFormat(new Vector2(241, 353));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = ConvertToOriginalFormat(new Vector2(286, 431));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = ConvertToOriginalFormat(new Vector2(329, 513));

            // As in the iPhone pass, the touch rows repeat the drawn rows exactly.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = ConvertToOriginalFormat(new Vector2(264, 275));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = ConvertToOriginalFormat(new Vector2(241, 353));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = ConvertToOriginalFormat(new Vector2(286, 431));
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = ConvertToOriginalFormat(new Vector2(329, 513));

            // Layout y 14 is near the top, so after the flip the name lands close to the top edge
            // of the screen.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = ConvertToOriginalFormat(new Vector2(78, 14));
        }

        // The Resolution800x480 layout is derived from the background size and the font sizes, not from fixed
        // pixels, so it follows font and background changes. Example: with a Content font size of
        // 20, INGAME_YOUR_TURN sits 20 * 8 / 2 = 80 px left of center.
        if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            // The first resolution chain has no branch for Resolution1024x768 or
            // Resolution1024x600, so on those resolutions the in-game, back-menu and keyboard-row
            // values come from the base pass above. fontsize is read here, so the font sizes must
            // already be final when positions are first built.
            int fontsize = FontControl.GetFontSize(FontControl.FontType.Content);
            // headsize feeds the confirm and turn button heights below as headsize * 0.5f, which
            // is a float, so an odd title size gives a half-pixel offset.
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            // This line and several below are offset by InterfaceBuilder.GetSizeBackground, which
            // is treated here as a half-extent. center.y + size.y is the panel's top edge, and
            // center.y - size.y is its bottom edge.
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(center.x - 44, center.y + InterfaceBuilder.GetSizeBackground.y - 10);
            // Example: with center.x 400 and fontsize 20, player 2's prompt starts at x 250 and
            // player 1's at x 230, both at center.y + 20.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(center.x - 150, center.y + fontsize);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(center.x - 170, center.y + fontsize);
            // Example: with a half-height of 200 and fontsize 20, y = center.y + 200 - 100 + 20 =
            // center.y + 120.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(center.x - 130, center.y + InterfaceBuilder.GetSizeBackground.y - 100 + fontsize);
            // Example: with a half-height of 200 and fontsize 20, y = center.y + 3 - 200 + 23 + 20
            // = center.y - 154, near the bottom edge of the panel.
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(center.x - 50, center.y + 3 - InterfaceBuilder.GetSizeBackground.y + 23 + fontsize);
            // This copies the value just computed, so it must stay after the OPTION_RETURN_BUTTON
            // assignment.
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON];
            // The y value is anchored to the top of the screen. Example: with Screen.height 768
            // and fontsize 20, y = 768 - 6 - 51 - 24 + 20 = 707.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(center.x - 357 + 67 + 2, Screen.height - 6 - 51 - 24 + fontsize);
            // The first ranking column starts GetSizeRankingBackground.x left of center, and the
            // second starts 50 px right of center. Name and score are then offset by +30 and by
            // +140 with a further 60 on each side. Example: with center.x 512 and a half-width of
            // 300, NUM1 is at x = 262 and NUM2 at x = 562.
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(center.x - InterfaceBuilder.GetSizeRankingBackground.x + 50, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(center.x - InterfaceBuilder.GetSizeRankingBackground.x + 50 + 30, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(center.x - InterfaceBuilder.GetSizeRankingBackground.x + 60 + 50 + 140, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            // The second column adds fixed offsets to center.x and does not use the ranking
            // half-width, so it stays put while column one moves when the ranking background
            // changes size.
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(center.x + 50, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(center.x + 50 + 30, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(center.x + 60 + 50 + 140, center.y + InterfaceBuilder.GetSizeRankingBackground.y - 30);
            // The confirm and turn buttons differ only by the final +15 / +10, so the two labels
            // sit 5 px apart vertically.
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 80f - 30f, center.y - InterfaceBuilder.GetSizeBackground.y + 23 + headsize * 0.5f + 15);
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 80f - 30f, center.y - InterfaceBuilder.GetSizeBackground.y + 23 + headsize * 0.5f + 10);
            // This copies the turn-button position, so it must come after that line.
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON];
            // fontsize * 1.5f is a float. Example: fontsize 20 raises the message 30 px above
            // center, and fontsize 21 raises it 31.5 px.
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(center.x - 160, center.y + fontsize * 1.5f);
            // The first setup line sits 80 px above the second (fontsize + 80 against fontsize),
            // and the first starts 110 px further left.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(center.x - 200, center.y + fontsize + 80);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(center.x - 90, center.y + fontsize);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(center.x - 150, center.y + fontsize + 80);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(center.x - 90, center.y + fontsize);
            // The setup-end message shares the center.y + fontsize row with most of the
            // single-line prompts that follow.
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(center.x - 150, center.y + fontsize);
            // This uses integer division on an int font size. An odd fontsize * 8 still divides
            // cleanly by 2, so no rounding happens here.
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(center.x - fontsize * 8 / 2, center.y + fontsize);
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(center.x - 50, center.y + fontsize);
            // INGAME_COMP_TURN starts 40 px further left than INGAME_END_TURN on the same row.
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(center.x - 90, center.y + fontsize);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(center.x - 155, center.y + fontsize);
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(center.x - 130, center.y + fontsize + 20);
            // Example: with a half-height of 200 the result labels sit at center.y + 185.
            // INGAME_DRAW_GAME is not set in this branch, so it keeps its base-pass value.
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(center.x - 55, center.y + InterfaceBuilder.GetSizeBackground.y - 15);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(center.x - 55, center.y + InterfaceBuilder.GetSizeBackground.y - 15);
            // With a half-height of 200 both medal lines sit at center.y + 140, and
            // INGAME_NO_MEDAL sits at center.y + 150, 25 px further right.
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(center.x - 100, center.y + InterfaceBuilder.GetSizeBackground.y - 60);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(center.x - 100, center.y + InterfaceBuilder.GetSizeBackground.y - 60);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(center.x - 75, center.y + InterfaceBuilder.GetSizeBackground.y - 50);
            // The score is measured up from the bottom edge. With a half-height of 200 it lands at
            // center.y - 145.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(center.x - 70, center.y - InterfaceBuilder.GetSizeBackground.y + 55);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(center.x - 80, center.y + InterfaceBuilder.GetSizeBackground.y - 15);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(center.x - 80, center.y + InterfaceBuilder.GetSizeBackground.y - 15);
            // Player 1's score is 115 px below the panel top and player 2's is 85 px below, so
            // player 2 is drawn 30 px higher.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(center.x - 70, center.y + InterfaceBuilder.GetSizeBackground.y - 115);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(center.x - 70, center.y + InterfaceBuilder.GetSizeBackground.y - 85);
            // x is exactly center.x, and the y sits 50 px above the bottom edge, which is center.y
            // - 150 with a half-height of 200.
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(center.x, center.y - InterfaceBuilder.GetSizeBackground.y + 50);

            // The keyboard rows step down 35 px each. The indents (-200, -230, -200, -170) let the
            // 10-, 10-, 9- and 7-key rows stagger like a physical keyboard.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(center.x - 200, center.y + 50);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(center.x - 230, center.y + 50 - 35);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(center.x - 200, center.y + 50 - 70);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(center.x - 170, center.y + 50 - 105);

            // The touch rows duplicate the lower rows so that tap hit areas match the drawn
            // characters.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = new Vector2(center.x - 200, center.y + 50);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = new Vector2(center.x - 230, center.y + 50 - 35);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = new Vector2(center.x - 200, center.y + 50 - 70);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = new Vector2(center.x - 170, center.y + 50 - 105);

            textPosList[(int)TEXT_STRING.POPUP_COPYRIGHT] = new Vector2(center.x, center.y + 70);
            // POPUP_YES is placed relative to OPTION_RETURN_BUTTON as set in this same branch, so
            // this line must stay after that assignment.
            textPosList[(int)TEXT_STRING.POPUP_YES] = new Vector2(center.x, textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON].y + 24);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            // Apart from the battle-score pair, the touch rows and the two POPUP keys, this branch
            // writes the same raw values as the iPhone pass. It matters when IS_IPHONE_VERSION is
            // false on this resolution, because it replaces the flipped non-iPhone defaults.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(170, 230);
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(100, 180);
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(220, 240);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(50, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(70, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(220, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(260, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(290, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(430, 210);
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(120, 180);
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(200, 160);
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(180, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(100, 160);
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(80, 180);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(185, 140);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(110, 180);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(180, 140);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(115, 160);
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(200, 170);
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(171, 200);
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(180, 75);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(170, 245);
            // These two reverse the iPhone-pass order. Player 1 is at 205 and player 2 at 155, 50
            // px lower.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(180, 205);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(180, 155);
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(240, 55);

            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(70, 200);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(40, 165);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(70, 130);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(100, 95);

            // On Resolution960x640 only the touch rows are doubled while the drawn rows are not. Example:
            // (70, 200) becomes (140, 400). Touch coordinates here are expected in twice the
            // drawing scale.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = new Vector2(70, 200) * 2f;
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = new Vector2(40, 165) * 2f;
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = new Vector2(70, 130) * 2f;
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = new Vector2(100, 95) * 2f;

            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(45, 279);
            // This is the one center-relative entry in a branch of raw pixels, so it follows
            // MORE_BG while its neighbours do not.
            textPosList[(int)TEXT_STRING.POPUP_COPYRIGHT] = new Vector2(center.x, center.y + 70);
            // The yes button sits 32 px above the return-button y set earlier in this branch.
            textPosList[(int)TEXT_STRING.POPUP_YES] = new Vector2(center.x, textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON].y + 32);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320)
        {
            // This branch repeats the Resolution960x640 values, except that the touch rows are not
            // doubled.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(170, 230);
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(100, 180);
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = new Vector2(205, 48);
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(220, 240);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(50, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(70, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(220, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(260, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(290, 210);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(430, 210);
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(120, 180);
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(200, 160);
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(180, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(100, 160);
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(80, 180);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(185, 140);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(120, 160);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(110, 180);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(180, 140);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(115, 160);
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(200, 170);
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(140, 215);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(171, 200);
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(190, 245);
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(180, 75);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(170, 245);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(180, 205);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(180, 155);
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(240, 55);

            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(70, 200);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(40, 165);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(70, 130);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(100, 95);

            // On Resolution480x320 the touch rows match the drawn rows one to one.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = new Vector2(70, 200);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = new Vector2(40, 165);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = new Vector2(70, 130);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = new Vector2(100, 95);

            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(45, 279);
            textPosList[(int)TEXT_STRING.POPUP_COPYRIGHT] = new Vector2(center.x, center.y + 70);
            // With OPTION_RETURN_BUTTON at y 48 a few lines above, the yes label lands at y 80.
            textPosList[(int)TEXT_STRING.POPUP_YES] = new Vector2(center.x, textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON].y + 32);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            // Every entry in this branch is a small offset from center, except
            // INGAME_PLAYER1_NAME, whose y uses Screen.height, so almost the whole layout moves
            // with MORE_BG.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(center.x - 60, center.y + 35);
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(center.x - 25, center.y - 77);
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(center.x + 97, center.y - 73);
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(center.x - 94, center.y + 9);
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = new Vector2(center.x - 25, center.y - 77);
            // RANKING sits 48 px above center, and the ranking rows below it sit at center.y + 29.
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(center.x - 15, center.y + 48);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(center.x - 127, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(center.x - 114, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(center.x - 15, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(center.x + 11, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(center.x + 31, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(center.x + 123, center.y + 29);
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(center.x - 81, center.y + 9);
            // The end-turn, computer-turn and pass-device prompts all share y center.y - 4 as one
            // text row, while the setup messages use +9 and -17 for their two lines.
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(center.x - 28, center.y - 4);
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(center.x - 41, center.y - 4);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(center.x - 94, center.y - 4);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(center.x - 81, center.y - 4);
            // The turn button uses the same point as BACK_MENU_CONFIRM, (center.x + 97, center.y -
            // 73), and the same point is reused later by MORE_SKIP, MORE_CONFIRM and
            // OPTION_BACK_MSG.
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(center.x + 97, center.y - 73);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(center.x - 107, center.y + 9);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(center.x - 38, center.y - 17);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(center.x - 81, center.y - 4);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(center.x - 87, center.y + 9);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(center.x - 38, center.y - 17);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(center.x - 84, center.y - 4);
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(center.x - 28, center.y + 2);
            // This is copied from INGAME_TURN_BUTTON in this branch, so it must follow that line.
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON];
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(center.x - 29, center.y + 52);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(center.x - 29, center.y + 52);
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = new Vector2(center.x - 45, center.y + 52);
            // INGAME_CONGRATULATION and INGAME_YOU_HAVE_WON get a position only in this branch,
            // and both use the same point, so elsewhere they stay at (0, 0).
            textPosList[(int)TEXT_STRING.INGAME_CONGRATULATION] = new Vector2(center.x - 154, center.y - 120);
            textPosList[(int)TEXT_STRING.INGAME_YOU_HAVE_WON] = new Vector2(center.x - 154, center.y - 120);
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(center.x - 62, center.y + 32);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(center.x - 62, center.y + 32);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(center.x - 41, center.y + 22);
            // The score shares the turn button's y, so it lines up on the button row.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(center.x - 50, textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON].y);
            // Player 2's score is 13 px above player 1's, the same order as Resolution800x480.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(center.x - 41, center.y + 5);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(center.x - 41, center.y + 18);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(center.x - 48, center.y + 52);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(center.x - 48, center.y + 52);
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(center.x - 2, center.y - 73);
            // This is anchored 25 px below the top of the screen instead of to the panel center.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(center.x - 132, Screen.height - 25f);
            // INGAME_PLAYER2_NAME and INGAME_COMP_NAME are positioned only here, both at (center.x
            // - 160, center.y - 120), which is also the point OPTION_RESTORE gets.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER2_NAME] = new Vector2(center.x - 160, center.y - 120);
            textPosList[(int)TEXT_STRING.INGAME_COMP_NAME] = new Vector2(center.x - 160, center.y - 120);

            // The rows step down 22, 23 and 23 px (22, 0, -23, -46), and the x indents of -94,
            // -114, -94 and -74 stagger by 20 px.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(center.x - 94, center.y + 22);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(center.x - 114, center.y);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(center.x - 94, center.y - 23);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(center.x - 74, center.y - 46);

            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1_TOUCH] = new Vector2(center.x - 94, center.y + 22);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2_TOUCH] = new Vector2(center.x - 114, center.y);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3_TOUCH] = new Vector2(center.x - 94, center.y - 23);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4_TOUCH] = new Vector2(center.x - 74, center.y - 46);

            // The popup sits 50 px above center here, against 70 on the larger resolutions.
            textPosList[(int)TEXT_STRING.POPUP_COPYRIGHT] = new Vector2(center.x, center.y + 50);
            // The offset is 13 px here, compared with 24 on Resolution800x480 and 32 on Resolution960x640 and
            // Resolution480x320, because each device has its own return-button y.
            textPosList[(int)TEXT_STRING.POPUP_YES] = new Vector2(center.x, textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON].y + 13);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            // This branch sets no keyboard rows and no INGAME_PLAYER1_NAME. Those come from the
            // Resolution320x240 branch of the second chain, which runs later.
            textPosList[(int)TEXT_STRING.OPTION_CHOICES] = new Vector2(center.x - 43, center.y + 6);
            textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON] = new Vector2(center.x - 17, center.y - 93);
            textPosList[(int)TEXT_STRING.BACK_MENU_CONFIRM] = new Vector2(center.x + 84, center.y - 91);
            // BACK_MENU_QUIT_GAME_MSG is 24 px below center, which puts it 16 px under the turn
            // prompts at center.y - 8.
            textPosList[(int)TEXT_STRING.BACK_MENU_QUIT_GAME_MSG] = new Vector2(center.x - 65, center.y - 24);
            // This is 1 px lower than OPTION_RETURN_BUTTON (center.y - 94 against - 93), so the
            // two return labels are not interchangeable here.
            textPosList[(int)TEXT_STRING.BACK_MENU_RETURN_BUTTON] = new Vector2(center.x - 17, center.y - 94);
            textPosList[(int)TEXT_STRING.RANKING] = new Vector2(center.x - 17, center.y + 22);
            // All six ranking slots sit on the center.y row. The columns run -90, -77, -10 and +6,
            // +24, +91 from center.
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM1] = new Vector2(center.x - 90, center.y);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME1] = new Vector2(center.x - 77, center.y);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE1] = new Vector2(center.x - 10, center.y);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NUM2] = new Vector2(center.x + 6, center.y);
            textPosList[(int)TEXT_STRING.INGAME_RANK_NAME2] = new Vector2(center.x + 24, center.y);
            textPosList[(int)TEXT_STRING.INGAME_RANK_SCORE2] = new Vector2(center.x + 91, center.y);
            textPosList[(int)TEXT_STRING.INGAME_TURN_OVER_MSG] = new Vector2(center.x - 52, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_END_TURN] = new Vector2(center.x - 15, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_COMP_TURN] = new Vector2(center.x - 5, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN] = new Vector2(center.x - 58, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN] = new Vector2(center.x - 66, center.y - 8);
            // This is the same point as BACK_MENU_CONFIRM in this branch, (center.x + 84, center.y
            // - 91).
            textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON] = new Vector2(center.x + 84, center.y - 91);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1] = new Vector2(center.x - 91, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2] = new Vector2(center.x - 34, center.y - 33);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG] = new Vector2(center.x - 52, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG1] = new Vector2(center.x - 60, center.y - 8);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_BEGIN_MSG2] = new Vector2(center.x - 34, center.y - 33);
            textPosList[(int)TEXT_STRING.INGAME_SETUP_END_MSG] = new Vector2(center.x - 65, center.y - 9);
            textPosList[(int)TEXT_STRING.INGAME_YOUR_TURN] = new Vector2(center.x - 18, center.y - 8);
            // This copies INGAME_TURN_BUTTON set a few lines above, so it must stay after that
            // line.
            textPosList[(int)TEXT_STRING.INGAME_END_GAME_BUTTON] = textPosList[(int)TEXT_STRING.INGAME_TURN_BUTTON];
            textPosList[(int)TEXT_STRING.INGAME_SINGLE_MEDAL] = new Vector2(center.x - 18, center.y + 20);
            textPosList[(int)TEXT_STRING.INGAME_MULTI_MEDAL] = new Vector2(center.x - 18, center.y + 20);
            textPosList[(int)TEXT_STRING.INGAME_NO_MEDAL] = new Vector2(center.x - 26, center.y + 20);
            textPosList[(int)TEXT_STRING.INGAME_YOU_WIN] = new Vector2(center.x - 26, center.y + 37);
            textPosList[(int)TEXT_STRING.INGAME_YOU_LOSE] = new Vector2(center.x - 26, center.y + 37);
            textPosList[(int)TEXT_STRING.INGAME_DRAW_GAME] = new Vector2(center.x - 32, center.y + 37);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_SCORE] = new Vector2(center.x - 32, center.y - 97);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_WIN] = new Vector2(center.x - 32, center.y + 37);
            textPosList[(int)TEXT_STRING.INGAME_PLAYER_DRAW] = new Vector2(center.x - 32, center.y + 37);
            // Player 1's score (-95) shares its row with INGAME_INPUT_BUTTON, and player 2's
            // (-120) is 25 px below it, the reverse of the Resolution800x480 order.
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE] = new Vector2(center.x - 32, center.y - 95);
            textPosList[(int)TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE] = new Vector2(center.x - 32, center.y - 120);
            textPosList[(int)TEXT_STRING.INGAME_INPUT_BUTTON] = new Vector2(center.x, center.y - 95);
            textPosList[(int)TEXT_STRING.POPUP_COPYRIGHT] = new Vector2(center.x, center.y);
            // On Resolution320x240 the yes button is given no offset and shares the return button's y.
            textPosList[(int)TEXT_STRING.POPUP_YES] = new Vector2(center.x, textPosList[(int)TEXT_STRING.OPTION_RETURN_BUTTON].y);
        }

        // This is the second resolution chain, for the MORE screens. It runs after the base pass,
        // so a key set in both takes this value.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768)
        {
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = ConvertToOriginalFormat(new Vector2(206, 95));
            textPosList[(int)TEXT_STRING.MORE_FLEET] = ConvertToOriginalFormat(new Vector2(449, 95));
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = ConvertToOriginalFormat(new Vector2(692, 95));
            // The about message is centred on the same layout x 512 as MORE_TUT_PAGE, and after
            // the flip it sits below the tabs.
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = ConvertToOriginalFormat(new Vector2(512, 260));
            // The ship name sits at layout y 205, 87 px above the first stat row at 292, so after
            // the flip it is drawn above the stats.
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = ConvertToOriginalFormat(new Vector2(664, 205));

            // ssize is the row pitch of the fleet stat list. Row n is placed at 292 + 37 * n
            // before the y flip, so PATTERN (n = 4) lands at 440. SHIP_WEAPON1 reuses row 3, so
            // the weapon name shares the "Weapon:" row.
            int ssize = 37;
            // Before the flip this is (565 + 161, 292 + 111) = (726, 403), the same y as
            // MORE_FLEET_WEAPON at (549, 403), so the weapon name sits 177 px to the right of its
            // label.
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = ConvertToOriginalFormat(new Vector2(565, 292) + new Vector2(161, ssize * 3));
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = ConvertToOriginalFormat(new Vector2(549, 292));
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize));
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 2));
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 3));
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 4));

            // MORE_SKIP and MORE_CONFIRM share the point (783, 592), which is close to the
            // non-iPhone base-pass confirm point (782, 590).
            textPosList[(int)TEXT_STRING.MORE_SKIP] = ConvertToOriginalFormat(new Vector2(783, 592));
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = ConvertToOriginalFormat(new Vector2(516, 332));
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = ConvertToOriginalFormat(new Vector2(783, 592));
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = ConvertToOriginalFormat(new Vector2(512, 607));

            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = ConvertToOriginalFormat(new Vector2(567, 237));

            // tsize is the tutorial line pitch. Each message's multiplier counts the lines of the
            // messages above it on the same page. Example: P1_MSG1 wraps to 2 lines, so MSG2
            // starts at 309 + 38 * 2 = 385. MSG2 wraps to 3 lines, so MSG3 is at 309 + 38 * 5.
            // Re-wrapping a string needs a matching multiplier change.
            int tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 5));

            // tsize is reassigned per page so that each tutorial page can use its own pitch. The
            // values repeat here, but other branches differ.
            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            // With tsize 38 the page-2 messages land at layout y 309, 347, 423 and 499.
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 1));
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 3));
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 5));

            tsize = 38;
            // With tsize 38, page 3 MSG2 lands at 309 + 76 = 385.
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));

            tsize = 38;
            // Page 4 lands at layout y 309, 385 and 461.
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 4));

            tsize = 38;
            // Page 5 MSG2 lands at 309 + 114 = 423.
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 3));

            tsize = 38;
            // Page 6 MSG2 lands at 309 + 76 = 385.
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
            //--------------------------------------------------------------
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600)
        {
            int fontsize = FontControl.GetFontSize(FontControl.FontType.Content);
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = ConvertToOriginalFormat(new Vector2(206, 95));
            textPosList[(int)TEXT_STRING.MORE_FLEET] = ConvertToOriginalFormat(new Vector2(449, 95));
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = ConvertToOriginalFormat(new Vector2(692, 95));
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = ConvertToOriginalFormat(new Vector2(512, 260));
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = ConvertToOriginalFormat(new Vector2(664, 205));

            int ssize = 37;
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = ConvertToOriginalFormat(new Vector2(565, 292) + new Vector2(161, ssize * 3));
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = ConvertToOriginalFormat(new Vector2(549, 292));
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize));
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 2));
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 3));
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = ConvertToOriginalFormat(new Vector2(549, 292) + new Vector2(0, ssize * 4));

            // On Resolution1024x600, MORE_SKIP uses the same panel-relative formula as the Resolution800x480 turn button
            // instead of the flipped layout point.
            textPosList[(int)TEXT_STRING.MORE_SKIP] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 80f - 30f, center.y - InterfaceBuilder.GetSizeBackground.y + 23 + headsize * 0.5f + 10);
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = ConvertToOriginalFormat(new Vector2(516, 332));
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = ConvertToOriginalFormat(new Vector2(783, 592));
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = ConvertToOriginalFormat(new Vector2(512, 607));

            // The title and every tutorial message in this branch go through
            // ConvertToOriginalFormat, so they flip against the same SCREEN_HEIGHT as on
            // Resolution1024x768.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = ConvertToOriginalFormat(new Vector2(567, 237));

            int tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 5));

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 1));
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 3));
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 5));

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 4));

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 3));

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = ConvertToOriginalFormat(new Vector2(567, 309));
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = ConvertToOriginalFormat(new Vector2(567, 309 + tsize * 2));
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            int fontsize = FontControl.GetFontSize(FontControl.FontType.Content);
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = new Vector2(center.x - 375 + 122, center.y + 175 + 52);
            textPosList[(int)TEXT_STRING.MORE_FLEET] = new Vector2(center.x - 375 + 122 + 243, center.y + 175 + 52);
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = new Vector2(center.x - 375 + 122 + 243 + 243, center.y + 175 + 52);
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = new Vector2(center.x, center.y + 175 - 50);
            // x lies halfway between center and the right edge of the panel. fontsize / 2 is
            // integer division, so fontsize 21 adds 10. Example: with a half-height of 200 and
            // fontsize 20, y = center.y + 150.
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f, center.y + InterfaceBuilder.GetSizeBackground.y - 60 + fontsize / 2);

            // The weapon name shares the y of MORE_FLEET_WEAPON (the -140 term) and sits 130 px to
            // its right.
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f + 10, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 140);
            // The stat rows step down 35 px from OFFENSE (-35) to PATTERN (-175). Here y grows
            // upward, so rows go down as the offset grows.
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f - 120, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 35);
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f - 120, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 70);
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f - 120, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 105);
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f - 120, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 140);
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f - 120, center.y + InterfaceBuilder.GetSizeBackground.y - 30 - 30 + fontsize / 2 - 175);

            // With headsize 24 this gives y = center.y - halfHeight + 67, 22 px above where the
            // turn-button formula places its label.
            textPosList[(int)TEXT_STRING.MORE_SKIP] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 80f - 30f, center.y - InterfaceBuilder.GetSizeBackground.y + 23 + headsize * 0.5f + 32);
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = new Vector2(center.x, center.y + fontsize * 2.5f);
            // With headsize 24, y = center.y - halfHeight + 65, which is 2 px below MORE_SKIP, and
            // x is 1 px to the right. headsize / 2 is integer division, unlike headsize * 0.5f in
            // MORE_SKIP, so for an odd headsize they also differ by half a pixel.
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 79f - 30f, center.y - InterfaceBuilder.GetSizeBackground.y + 30 + 23 + headsize / 2);
            // The page indicator sits 27 + fontsize / 2 px above the bottom edge. With fontsize 20
            // that is 37 px.
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = new Vector2(center.x, center.y - InterfaceBuilder.GetSizeBackground.y + 27 + fontsize / 2);

            // The title is at center.x + 85, 5 px left of the messages at + 90, and is raised by
            // fontsize / 2.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = new Vector2(center.x + 85, center.y + InterfaceBuilder.GetSizeBackground.y - 10 - 30 + fontsize / 2);

            // In this bottom-up layout the line pitch is subtracted, so later messages sit lower
            // on screen.
            int tsize = 38;
            // Example: with a half-height of 200, page 1 runs MSG1 at center.y + 140, MSG2 at 140
            // - 76 = 64 and MSG3 at 140 - 190 = -50.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 5);

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 1);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 3);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 5);

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 2);

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 4);

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 3);

            tsize = 38;
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40);
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = new Vector2(center.x + 90, center.y + InterfaceBuilder.GetSizeBackground.y - 20 - 40 - tsize * 2);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = new Vector2(85, 285);
            textPosList[(int)TEXT_STRING.MORE_FLEET] = new Vector2(225, 285);
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = new Vector2(365, 285);
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = new Vector2(240, 220);
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = new Vector2(348, 225);
            // MORE_FLEET_WEAPON lands at 199 - 75 = 124, so this weapon name sits 2 px below its
            // label row and 110 px to the right.
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = new Vector2(375, 122);
            // Same row scheme, in bottom-up coordinates: row n is at 199 - 25 * n.
            int ssize = 25;
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = new Vector2(265, 199);
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = new Vector2(265, 199) + new Vector2(0, -ssize);
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = new Vector2(265, 199) + new Vector2(0, -ssize * 2);
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = new Vector2(265, 199) + new Vector2(0, -ssize * 3);
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = new Vector2(265, 199) + new Vector2(0, -ssize * 4);

            // MORE_SKIP and MORE_CONFIRM use (390, 55), the same point the iPhone pass gives the
            // turn button.
            textPosList[(int)TEXT_STRING.MORE_SKIP] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = new Vector2(275, 240);
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = new Vector2(240, 180);
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = new Vector2(390, 55);
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = new Vector2(230, 35);

            // Resolution480x320 and Resolution960x640 use a 20 px pitch for the page-1 tutorial and 25 px for the
            // other pages.
            int tsize = 20;
            // With tsize 20, page 1 lands at y 210, 170 and 110.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = new Vector2(270, 210 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = new Vector2(270, 210 - tsize * 5);

            // With tsize 25, page 2 lands at y 210, 185, 135 and 85. Pages 3 to 6 use the same
            // pitch with their own multipliers.
            tsize = 25;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = new Vector2(270, 210 - tsize * 1);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = new Vector2(270, 210 - tsize * 3);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = new Vector2(270, 210 - tsize * 5);

            tsize = 25;
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = new Vector2(270, 210 - tsize * 2);

            tsize = 25;
            // Page 4 lands at y 210, 160 and 110.
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = new Vector2(270, 210 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = new Vector2(270, 210 - tsize * 4);

            tsize = 25;
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = new Vector2(270, 210 - tsize * 3);

            tsize = 25;
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = new Vector2(270, 210);
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = new Vector2(270, 210 - tsize * 2);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = new Vector2(center.x - 104, center.y + 78);
            textPosList[(int)TEXT_STRING.MORE_FLEET] = new Vector2(center.x - 15, center.y + 78);
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = new Vector2(center.x + 77, center.y + 78);
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = new Vector2(center.x - 2, center.y + 35);
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = new Vector2(center.x + 71, center.y + 38);

            // Row pitch of 15 px. SHIP_WEAPON1 takes row 3 so it lines up with "Weapon:".
            int ssize = 15;
            // This gives y = center.y + 21 - 45 = center.y - 24, the same as MORE_FLEET_WEAPON,
            // with the weapon name 73 px to the right of its label.
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = new Vector2(center.x + 87, center.y + 21) + new Vector2(0, -ssize * 3);
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = new Vector2(center.x + 14, center.y + 21);
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = new Vector2(center.x + 14, center.y + 21) + new Vector2(0, -ssize);
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = new Vector2(center.x + 14, center.y + 21) + new Vector2(0, -ssize * 2);
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = new Vector2(center.x + 14, center.y + 21) + new Vector2(0, -ssize * 3);
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = new Vector2(center.x + 14, center.y + 21) + new Vector2(0, -ssize * 4);

            // This is the same point as the turn button in this resolution's first-chain branch.
            textPosList[(int)TEXT_STRING.MORE_SKIP] = new Vector2(center.x + 97, center.y - 73);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = new Vector2(center.x + 21, center.y + 48);
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = new Vector2(center.x - 2, center.y + 9);
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = new Vector2(center.x + 97, center.y - 73);
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = new Vector2(center.x - 8, center.y - 86);

            // Page 1 uses a 12 px pitch. Pages 2 to 4 give absolute offsets, so tsize is unused
            // for them and applies again only on pages 5 and 6.
            int tsize = 12;
            // With tsize 12, page 1 lands at center.y + 29, + 5 and - 31.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = new Vector2(center.x + 17, center.y + 29);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = new Vector2(center.x + 17, center.y + 29 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = new Vector2(center.x + 17, center.y + 29 - tsize * 5);

            tsize = 15;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = new Vector2(center.x + 17, center.y + 29);
            // The page-2 steps are 17, 32 and 33 px, roughly 16 px per line for messages of 1, 2
            // and 2 lines.
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = new Vector2(center.x + 17, center.y + 12);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = new Vector2(center.x + 17, center.y - 20);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = new Vector2(center.x + 17, center.y - 53);

            tsize = 15;
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = new Vector2(center.x + 17, center.y + 29);
            // Page 3 MSG2 sits 33 px below MSG1, the same step that page 4 uses twice (29, -4,
            // -37).
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = new Vector2(center.x + 17, center.y - 4);

            tsize = 15;
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = new Vector2(center.x + 17, center.y + 29);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = new Vector2(center.x + 17, center.y - 4);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = new Vector2(center.x + 17, center.y - 37);

            tsize = 15;
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = new Vector2(center.x + 17, center.y + 29);
            // With tsize 15, page 5 MSG2 lands at 29 - 45 = center.y - 16.
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = new Vector2(center.x + 17, center.y + 29 - tsize * 3);

            tsize = 15;
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = new Vector2(center.x + 17, center.y + 29);
            // Page 6 MSG2 lands at 29 - 30 = center.y - 1.
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = new Vector2(center.x + 17, center.y + 29 - tsize * 2);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            //---------------------------------------------------------------
            //TEXT_STRING
            //---------------------------------------------------------------
            textPosList[(int)TEXT_STRING.MORE_ABOUT] = new Vector2(center.x - 95, center.y + 65);
            textPosList[(int)TEXT_STRING.MORE_FLEET] = new Vector2(center.x - 20, center.y + 65);
            textPosList[(int)TEXT_STRING.MORE_TUTORIAL] = new Vector2(center.x + 58, center.y + 65);
            textPosList[(int)TEXT_STRING.MORE_ABOUT_MSG] = new Vector2(center.x, center.y + 14);
            textPosList[(int)TEXT_STRING.SHIP_NAME1] = new Vector2(center.x + 54, center.y + 31);

            // The stat rows step down 11 px (-2, -13, -24, -35, -46), and the weapon name shares
            // the -35 row, 55 px to the right of its label.
            textPosList[(int)TEXT_STRING.SHIP_WEAPON1] = new Vector2(center.x + 67, center.y - 35);
            textPosList[(int)TEXT_STRING.MORE_FLEET_OFFENSE] = new Vector2(center.x + 12, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_FLEET_DEFENSE] = new Vector2(center.x + 12, center.y - 13);
            textPosList[(int)TEXT_STRING.MORE_FLEET_MOBILITY] = new Vector2(center.x + 12, center.y - 24);
            textPosList[(int)TEXT_STRING.MORE_FLEET_WEAPON] = new Vector2(center.x + 12, center.y - 35);
            textPosList[(int)TEXT_STRING.MORE_FLEET_PATTERN] = new Vector2(center.x + 12, center.y - 46);

            // This is the only Resolution320x240 entry passed through ConvertToOriginalFormat. For this
            // resolution that call flips y against SCREEN_HEIGHT.
            textPosList[(int)TEXT_STRING.MORE_SKIP] = ConvertToOriginalFormat(new Vector2(783, 592));
            textPosList[(int)TEXT_STRING.MORE_LEAVE_MSG] = new Vector2(center.x, center.y - 9);
            // MORE_CONFIRM is 1 px right of and 1 px above this resolution's turn-button point
            // (+84, -91).
            textPosList[(int)TEXT_STRING.MORE_CONFIRM] = new Vector2(center.x + 85, center.y - 90);
            textPosList[(int)TEXT_STRING.MORE_TUT_PAGE] = new Vector2(center.x, center.y - 95);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_TITLE] = new Vector2(center.x + 15, center.y + 26);

            // tsize is 12 on every Resolution320x240 page, so the line spacing multipliers match the
            // iPhone layouts.
            int tsize = 12;
            // With tsize 12, page 1 lands at center.y - 2, - 26 and - 62.
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG1] = new Vector2(center.x + 17, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P1_MSG3] = new Vector2(center.x + 17, center.y - 2 - tsize * 5);

            tsize = 12;
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG1] = new Vector2(center.x + 17, center.y - 2);
            // Here the multiplier 1 is written as a bare tsize, so page 2 lands at -2, -14, -38
            // and -62.
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG3] = new Vector2(center.x + 17, center.y - 2 - tsize * 3);
            textPosList[(int)TEXT_STRING.MORE_TUT_P2_MSG4] = new Vector2(center.x + 17, center.y - 2 - tsize * 5);

            tsize = 12;
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG1] = new Vector2(center.x + 17, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P3_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize * 2);

            tsize = 12;
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG1] = new Vector2(center.x + 17, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize * 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P4_MSG3] = new Vector2(center.x + 17, center.y - 2 - tsize * 4);

            tsize = 12;
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG1] = new Vector2(center.x + 17, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P5_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize * 3);

            tsize = 12;
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG1] = new Vector2(center.x + 17, center.y - 2);
            textPosList[(int)TEXT_STRING.MORE_TUT_P6_MSG2] = new Vector2(center.x + 17, center.y - 2 - tsize * 2);

            // Resolution320x240 keyboard rows step down about 25 px and are indented in the same
            // staggered pattern. Touch rows are not set here, so they keep the base-pass values.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW1] = new Vector2(center.x - 78, center.y + 9);
            // The drawn rows step down 24, 25 and 25 px (9, -15, -40, -65), with indents of -78,
            // -85, -71 and -57.
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW2] = new Vector2(center.x - 85, center.y - 15);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW3] = new Vector2(center.x - 71, center.y - 40);
            textPosList[(int)TEXT_STRING.KEYBOARD_LOWER_ROW4] = new Vector2(center.x - 57, center.y - 65);

            // The y value is measured from the screen top. With Screen.height 640 it is 636.
            textPosList[(int)TEXT_STRING.INGAME_PLAYER1_NAME] = new Vector2(center.x - 136, Screen.height - 4);
        }


        // This is the third chain, for battle-select labels.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768)
        {
            // The theme names step 83 px down the layout (212, 295, 378, 461) at x 305, and they
            // flip against SCREEN_HEIGHT, so name 1 is drawn highest.
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = ConvertToOriginalFormat(new Vector2(305, 212));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = ConvertToOriginalFormat(new Vector2(305, 295));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = ConvertToOriginalFormat(new Vector2(305, 378));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = ConvertToOriginalFormat(new Vector2(305, 461));
            // BATTLE_MAP sits at layout y 224, level with the top of the theme column.
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = ConvertToOriginalFormat(new Vector2(671, 224));
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = ConvertToOriginalFormat(new Vector2(455, 600));
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = ConvertToOriginalFormat(new Vector2(332, 93));
            // The start button is at (743, 592), 40 px left of the MORE_SKIP and MORE_CONFIRM
            // point on the same resolution.
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = ConvertToOriginalFormat(new Vector2(743, 592));
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600)
        {
            // This branch repeats Resolution1024x768 exactly, so the two must be edited together
            // to stay identical.
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = ConvertToOriginalFormat(new Vector2(305, 212));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = ConvertToOriginalFormat(new Vector2(305, 295));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = ConvertToOriginalFormat(new Vector2(305, 378));
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = ConvertToOriginalFormat(new Vector2(305, 461));
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = ConvertToOriginalFormat(new Vector2(671, 224));
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = ConvertToOriginalFormat(new Vector2(455, 600));
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = ConvertToOriginalFormat(new Vector2(332, 93));
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = ConvertToOriginalFormat(new Vector2(743, 592));
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            int fontsize = FontControl.GetFontSize(FontControl.FontType.Content);
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            // The theme names step down 70 px from the top of the panel. Example: with center.y
            // 384, a half-height of 300 and fontsize 20, they sit at y = 664, 594, 524 and 454.
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 30 + 125, center.y + InterfaceBuilder.GetSizeBackground.y - 40 + fontsize);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 30 + 125, center.y + InterfaceBuilder.GetSizeBackground.y - 40 - 70 + fontsize);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 30 + 125, center.y + InterfaceBuilder.GetSizeBackground.y - 40 - 140 + fontsize);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 30 + 125, center.y + InterfaceBuilder.GetSizeBackground.y - 40 - 210 + fontsize);
            // x matches SHIP_NAME1 in the Resolution800x480 MORE branch, halfway to the right
            // edge. The y uses integer fontsize / 2.
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x / 2f, center.y + InterfaceBuilder.GetSizeBackground.y - 27 + fontsize / 2);
            // The round label sits 32 + fontsize / 2 px above the bottom edge, which is 42 px with
            // fontsize 20.
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = new Vector2(center.x - 50, center.y - InterfaceBuilder.GetSizeBackground.y + 32 + fontsize / 2);
            // y = center.y + 227 is the same row the Resolution800x480 MORE tabs use.
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = new Vector2(center.x - 140, center.y + 175 + 52);
            // x sits 140 px (30 + 80 + 30) in from the right edge, and y sits 45 + fontsize / 2 px
            // above the bottom edge.
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = new Vector2(center.x + InterfaceBuilder.GetSizeBackground.x - 30 - 80 - 30, center.y - InterfaceBuilder.GetSizeBackground.y + 30 + 15 + fontsize / 2);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            // The theme names step 45 px down from y 235 to 100 at x 125.
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = new Vector2(125, 235);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = new Vector2(125, 190);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = new Vector2(125, 145);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = new Vector2(125, 100);
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = new Vector2(345, 240);
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = new Vector2(190, 48);
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = new Vector2(160, 285);
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = new Vector2(360, 55);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            // The theme rows are 30, 28 and 30 px apart (45, 15, -13, -43).
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = new Vector2(center.x - 77, center.y + 45);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = new Vector2(center.x - 77, center.y + 15);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = new Vector2(center.x - 77, center.y - 13);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = new Vector2(center.x - 77, center.y - 43);
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = new Vector2(center.x + 60, center.y + 48);
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = new Vector2(center.x - 35, center.y - 79);
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = new Vector2(center.x - 59, center.y + 78);
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = new Vector2(center.x + 82, center.y - 73);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            // The theme rows are 25, 25 and 27 px apart (28, 3, -22, -49).
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME1] = new Vector2(center.x - 65, center.y + 28);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME2] = new Vector2(center.x - 65, center.y + 3);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME3] = new Vector2(center.x - 65, center.y - 22);
            textPosList[(int)TEXT_STRING.BATTLE_THEME_NAME4] = new Vector2(center.x - 65, center.y - 49);
            textPosList[(int)TEXT_STRING.BATTLE_MAP] = new Vector2(center.x + 50, center.y + 25);
            textPosList[(int)TEXT_STRING.BATTLE_20_ROUNDS] = new Vector2(center.x - 18, center.y - 94);
            textPosList[(int)TEXT_STRING.BATTLE_SINGLE_PLAYER] = new Vector2(center.x - 56, center.y + 65);
            textPosList[(int)TEXT_STRING.BATTLE_CONFIRM_BUTTON] = new Vector2(center.x + 72, center.y - 92);
        }


        // This chain handles option-screen labels. OPTION_RESTORE is only positioned for
        // Resolution320x240_480320Resource. It stays at zero elsewhere.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768)
        {
            // The OPTION title is at layout (210, 90), 3 px above the RANK title's (210, 93).
            textPosList[(int)TEXT_STRING.OPTION] = ConvertToOriginalFormat(new Vector2(210, 90));
            // These are raw pixels, not flipped, on all devices except Resolution320x240_480320Resource.
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(245, 170);
            // OPTION_BACK_MSG uses (390, 55), the iPhone turn-button point, whether or not the
            // device is an iPhone.
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(390, 55);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600)
        {
            textPosList[(int)TEXT_STRING.OPTION] = ConvertToOriginalFormat(new Vector2(210, 90));
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(245, 170);
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(390, 55);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            // x = center.x - halfWidth + 122 equals MORE_ABOUT's center.x - 253 when the
            // half-width is 375, and y matches the MORE tab row.
            textPosList[(int)TEXT_STRING.OPTION] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 122, center.y + 175 + 52);
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(245, 170);
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(390, 55);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            // OPTION takes the first tab point, (85, 285), the same as MORE_ABOUT.
            textPosList[(int)TEXT_STRING.OPTION] = new Vector2(85, 285);
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(245, 170);
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(390, 55);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            // OPTION_BACK_MSG uses this resolution's shared button point (+97, -73), and
            // OPTION_BACK_BUTTON sits near center.
            textPosList[(int)TEXT_STRING.OPTION] = new Vector2(center.x - 107, center.y + 78);
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(center.x + 1, center.y + 2);
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(center.x + 97, center.y - 73);
            // OPTION_RESTORE uses (center.x - 160, center.y - 120), the same point as
            // INGAME_PLAYER2_NAME on this resolution.
            textPosList[(int)TEXT_STRING.OPTION_RESTORE] = new Vector2(center.x - 160, center.y - 120);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            // OPTION reuses MORE_ABOUT's point, (center.x - 95, center.y + 65).
            textPosList[(int)TEXT_STRING.OPTION] = new Vector2(center.x - 95, center.y + 65);
            textPosList[(int)TEXT_STRING.OPTION_BACK_BUTTON] = new Vector2(245, 170);
            textPosList[(int)TEXT_STRING.OPTION_BACK_MSG] = new Vector2(390, 55);
        }


        // This chain handles the ranking screen. Only medal 1 has a position, so medals 2 and 3
        // sit at zero unless placed by the caller.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768)
        {
            // RANK and RANK_MEDAL sit 243 px apart on layout y 93, the same step as the MORE tabs.
            textPosList[(int)TEXT_STRING.RANK] = ConvertToOriginalFormat(new Vector2(210, 93));
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = ConvertToOriginalFormat(new Vector2(453, 93));
            // The medal description sits 70 layout pixels below the name and 108 px to its left.
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = ConvertToOriginalFormat(new Vector2(686, 228));
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = ConvertToOriginalFormat(new Vector2(578, 298));
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600)
        {
            // This repeats the Resolution1024x768 rank points.
            textPosList[(int)TEXT_STRING.RANK] = ConvertToOriginalFormat(new Vector2(210, 93));
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = ConvertToOriginalFormat(new Vector2(453, 93));
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = ConvertToOriginalFormat(new Vector2(686, 228));
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = ConvertToOriginalFormat(new Vector2(578, 298));
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            int fontsize = FontControl.GetFontSize(FontControl.FontType.Content);
            int headsize = FontControl.GetFontSize(FontControl.FontType.Title);
            // RANK and RANK_MEDAL are 243 px apart, and RANK shares x with OPTION on this
            // resolution.
            textPosList[(int)TEXT_STRING.RANK] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 122, center.y + 175 + 52);
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = new Vector2(center.x - InterfaceBuilder.GetSizeBackground.x + 122 + 243, center.y + 175 + 52);
            // Example: with fontsize 20, the name sits halfHeight - 35 above center, and the
            // description sits 75 px lower at halfHeight - 110.
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = new Vector2(center.x + 170, center.y + InterfaceBuilder.GetSizeBackground.y - 70 + fontsize + 15);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = new Vector2(center.x + 70, center.y + InterfaceBuilder.GetSizeBackground.y - 110);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            // These sit at y 287, 2 px above the MORE tabs' 285, at the same x values 85 and 225.
            textPosList[(int)TEXT_STRING.RANK] = new Vector2(85, 287);
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = new Vector2(225, 287);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = new Vector2(340, 225);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = new Vector2(240, 190);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            // RANK uses MORE_ABOUT's point, and RANK_MEDAL is 4 px right of MORE_FLEET.
            textPosList[(int)TEXT_STRING.RANK] = new Vector2(center.x - 104, center.y + 78);
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = new Vector2(center.x - 11, center.y + 78);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = new Vector2(64 + center.x, center.y + 38);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = new Vector2(center.x + 13, center.y + 15);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            // RANK is 1 px right of MORE_ABOUT's point on this resolution, and RANK_MEDAL is 2 px
            // right of MORE_FLEET.
            textPosList[(int)TEXT_STRING.RANK] = new Vector2(center.x - 94, center.y + 65);
            textPosList[(int)TEXT_STRING.RANK_MEDAL] = new Vector2(center.x - 18, center.y + 65);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_NAME1] = new Vector2(54 + center.x, center.y + 24);
            textPosList[(int)TEXT_STRING.RANK_MEDAL_DESC1] = new Vector2(center.x + 10, center.y + 2);
        }
        // This chain handles splash, loading and keyboard metrics. The KEY_* entries hold sizes
        // and spacings, not label positions.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768)
        {
            // On Resolution1024x768 the splash and loading labels go through
            // ConvertToOriginalFormat, and LOADING itself is not set, so it stays at (0, 0).
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = ConvertToOriginalFormat(new Vector2(512, 218));
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = ConvertToOriginalFormat(new Vector2(512, 680));
            // SPLASH_LOADING and LOADING_SPLASH share layout (512, 680), and LOADING_MAINMENU sits
            // 50 px higher at 630.
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = ConvertToOriginalFormat(new Vector2(512, 680));
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = ConvertToOriginalFormat(new Vector2(512, 630));
            // KEY_SIZE is the key width and height in pixels.
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(45, 45);
            // The KEY_OFFSET_AND_SEPARTOR entries are paired per keyboard row, numbered 1 to 4.
            // The values are treated as (row start offset, key spacing). Rows 2 to 4 share a
            // spacing of 60 here.
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(8, 50);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(0, 60);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(0, 60);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(0, 60);
            // The name label is at layout (512, 190) and flips against SCREEN_HEIGHT like the
            // splash labels.
            textPosList[(int)TEXT_STRING.KEY_NAME] = ConvertToOriginalFormat(new Vector2(512, 190));
            // Screen.width / 2 is integer division, so on an odd width the center rounds down by
            // half a pixel.
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(Screen.width / 2, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600)
        {
            // On Resolution1024x600, LOADING is not given a position and stays at zero. The other loading keys
            // are placed 50 px above the bottom.
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(Screen.width / 2, Screen.height / 2 + 120);
            // Screen.width / 2 is integer division. Example: width 1024 gives x 512, 50 px above
            // the bottom.
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(Screen.width / 2, 50);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(Screen.width / 2, 50);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(Screen.width / 2, 50);
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(45, 45);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(8, 50);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(0, 60);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(0, 60);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(0, 60);
            textPosList[(int)TEXT_STRING.KEY_NAME] = ConvertToOriginalFormat(new Vector2(512, 190));
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(Screen.width / 2, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution800x480)
        {
            // Example: with Screen.height 480, y = 240 + 120 = 360, and with Screen.width 800, x =
            // 400.
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(Screen.width / 2, Screen.height / 2 + 120);

            // SPLASH_LOADING, LOADING and LOADING_SPLASH sit 160 px below center, and
            // LOADING_MAINMENU sits 10 px higher.
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(Screen.width / 2, center.y - 160);
            textPosList[(int)TEXT_STRING.LOADING] = new Vector2(Screen.width / 2, center.y - 160);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(Screen.width / 2, center.y - 160);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(Screen.width / 2, center.y - 150);
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(45, 45);
            // Resolution800x480 rows have no start offset, and the second value grows from 40 on
            // row 1 to 48 and then 50 on rows 3 and 4.
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(0, 40);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(0, 48);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(0, 50);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(0, 50);
            textPosList[(int)TEXT_STRING.KEY_NAME] = new Vector2(center.x, center.y + 127);
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(Screen.width / 2, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution960x640)
        {
            // Resolution960x640 uses fixed numbers for the splash and loading labels rather than
            // Screen.width / 2.
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(240, 230);
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(245, 50);
            // Every Resolution960x640 key metric is exactly twice the Resolution480x320 one: size
            // 74 by 66 against 37 by 33, offsets 28, 10, 20, 20 against 14, 5, 10, 10, and
            // spacings 71, 82, 84.4, 85 against 35.5, 41, 42.2, 42.5.
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(74, 66);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(28, 71);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(10, 82);
            // The fractional spacings make key pitches line up across the row width. Example: 9
            // keys at 84.4 span 759.6 px.
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(20, 84.4f);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(20, 85);
            textPosList[(int)TEXT_STRING.KEY_NAME] = new Vector2(240, 240);
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(245, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution480x320)
        {
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(240, 230);
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(245, 50);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(245, 50);
            // These are the single-scale values that the Resolution960x640 branch doubles, so keep
            // the two branches in step.
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(37, 33);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(14, 35.5f);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(5, 41);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(10, 42.2f);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(10, 42.5f);
            textPosList[(int)TEXT_STRING.KEY_NAME] = new Vector2(240, 240);
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(245, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource)
        {
            // Example: with Screen.height 320 the sound prompt sits at y 210, and SPLASH_LOADING
            // and LOADING_SPLASH share center.y - 100.
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(Screen.width / 2, Screen.height / 2 + 50);
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(Screen.width / 2, center.y - 100);
            textPosList[(int)TEXT_STRING.LOADING] = new Vector2(Screen.width / 2, center.y - 87);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(Screen.width / 2, center.y - 100);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(Screen.width / 2, center.y - 87);
            // The offsets 14, 5, 10 and 10 equal Resolution480x320's, while the key size and
            // spacings are smaller.
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(24, 22);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(14, 21);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(5, 24);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(10, 24);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(10, 24);
            textPosList[(int)TEXT_STRING.KEY_NAME] = new Vector2(center.x, center.y + 48);
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(Screen.width / 2, 25);
        }
        else if (Version.BestFitResolution == SupportedResolution.Resolution320x240)
        {
            // Example: with Screen.height 240 the sound prompt sits at y 160, and all four loading
            // keys share (center.x, center.y - 115).
            textPosList[(int)TEXT_STRING.SPLASH_ENABLE_SOUND] = new Vector2(Screen.width / 2, Screen.height / 2 + 40);
            textPosList[(int)TEXT_STRING.SPLASH_LOADING] = new Vector2(center.x, center.y - 115);
            textPosList[(int)TEXT_STRING.LOADING] = new Vector2(center.x, center.y - 115);
            textPosList[(int)TEXT_STRING.LOADING_SPLASH] = new Vector2(center.x, center.y - 115);
            textPosList[(int)TEXT_STRING.LOADING_MAINMENU] = new Vector2(center.x, center.y - 115);
            // Resolution320x240 keys are square, at 14.0625 px per side.
            textPosList[(int)TEXT_STRING.KEY_SIZE] = new Vector2(14.0625f, 14.0625f);
            // If the second value is the key pitch, row 1 leaves 15 - 14.0625 = 0.9375 px between
            // keys and rows 2 to 4 leave 3.9375 px.
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR1] = new Vector2(3, 15);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR2] = new Vector2(0, 18);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR3] = new Vector2(0, 18);
            textPosList[(int)TEXT_STRING.KEY_OFFSET_AND_SEPARTOR4] = new Vector2(0, 18);
            textPosList[(int)TEXT_STRING.KEY_NAME] = new Vector2(center.x, center.y + 35);
            textPosList[(int)TEXT_STRING.SPLASH_COPYRIGHT] = new Vector2(Screen.width / 2, 25);
        }
    }
    /// <summary>
    /// Maps a position given in a top-left origin layout into the bottom-up screen space the labels
    /// use, by flipping y against Version.SCREEN_HEIGHT. Resolution320x240_480320Resource, Resolution480x320 and Resolution960x640 return
    /// the input unchanged, so their callers must already pass bottom-up values. With a
    /// SCREEN_HEIGHT of H, (206, 95) becomes (206, H - 95).
    /// </summary>
    private static Vector2 ConvertToOriginalFormat(Vector2 src)
    {
        // The listed cases do nothing and fall to the return, so only unlisted resolutions reach
        // the y flip.
        switch (Version.BestFitResolution)
        {
            // This case and the pair below behave the same. Both skip the flip.
            case SupportedResolution.Resolution320x240_480320Resource:
                break;

            case SupportedResolution.Resolution480x320:
            case SupportedResolution.Resolution960x640:
                break;
            default:
                // Only y is mirrored and x is left alone. Because src is a struct copy, this write
                // never reaches the caller's vector.
                src.y = Version.SCREEN_HEIGHT - src.y;
                break;
        }

        // The caller gets a new value, so the vector it passed in stays unchanged either way.
        return src;
    }

    /// <summary>
    /// Lazily builds the table on first use, so the result is never null because of ordering. An
    /// index at or above TOTAL_COUNT throws, and an unset slot returns null.
    /// </summary>
    public static string GetText(TEXT_STRING index)
    {
        // After the first build this call costs one null check.
        CreateTextList();
        // The enum is cast straight to an index, so a negative value throws as well as one at or
        // above TOTAL_COUNT.
        return textList[(int)index];
    }

    /// <summary>
    /// Lazily builds positions on first use. The result depends on Version.BestFitResolution,
    /// Screen size and font sizes at that moment.
    /// </summary>
    public static Vector2 GetTextPos(TEXT_STRING index)
    {
        // After the first build this is one null check. Earlier Screen or font changes are not
        // picked up.
        CreateTextPosList();
        // Vector2 is a struct, so callers get a copy, and changing it does not alter the table.
        return textPosList[(int)index];
    }

    /// <summary>
    /// Selects what Start does with the GUIText children of this object.
    /// </summary>
    public enum ACTION
    {
        /// <summary>
        /// EXPORT_FONT only writes to the log, and it leaves every label's text unchanged.
        /// </summary>
        EXPORT_FONT,
        IMPORT_FONT
    }

    /// <summary>
    /// This is a one-shot scene setup. It runs its action once, then disables the component so it
    /// does no per-frame work.
    /// </summary>
    void Start()
    {
        // Turning off GUI layout skips the layout pass, since this component draws nothing.
        useGUILayout = false;
        // Each action branch collects the child GUIText components itself, so an action value
        // outside these two does no work before the component disables itself.
        if (action == ACTION.EXPORT_FONT)
        {
            // EXPORT only logs each child GUIText name and text, so the names can be matched to
            // the IMPORT keys below. Inactive children are not included by this overload.
            Component[] list = gameObject.GetComponentsInChildren(typeof(GUIText));
            // The count is logged first, so an empty result still leaves one line in the log.
            Debug.Log("[TextBuilder]Export - list.Length:" + list.Length);
            foreach (Component item in list)
            {
                // The cast holds because the list was requested with typeof(GUIText).
                Debug.Log(item.gameObject.name + ": " + ((GUIText)item).text);
            }
        }
        else if (action == ACTION.IMPORT_FONT)
        {
            // The keys are child GameObject names, and the values are table strings. Hashtable.Add
            // throws on a duplicate key, so each branch must add distinct names.
            Hashtable table = new Hashtable();
            // prefix must be set for IMPORT, because CompareTo is called on it and a null prefix
            // throws. The match is exact and culture-sensitive, and a prefix with no branch leaves
            // every label untouched.
            if (prefix.CompareTo("MainMenu/Head2Head") == 0)
            {
                // GetText builds the string table on demand, so this works even if nothing has
                // called CreateTextList yet.
                table.Add("ConfirmButton", GetText(TEXT_STRING.BATTLE_CONFIRM_BUTTON));
            }
            else if (prefix.CompareTo("MainMenu/MainMenu") == 0 || prefix.CompareTo("MainMenu/_ipad_Splash") == 0)
            {
                // Both prefixes map the "Loading" label to SPLASH_LOADING. The || short-circuits,
                // so prefix is compared at most twice here.
                table.Add("Loading", GetText(TEXT_STRING.SPLASH_LOADING));
            }
            else if (prefix.CompareTo("MainMenu/Option") == 0)
            {
                // OPTION_RESTORE has text on every resolution, even though it is only positioned
                // on Resolution320x240_480320Resource.
                table.Add("Restore", GetText(TEXT_STRING.OPTION_RESTORE));
            }
            else if (prefix.CompareTo("MainMenu/Ranking") == 0)
            {
                // Two labels are filled here. "FontRed" gets RANK and "FontYellow" gets
                // RANK_MEDAL, because the names are the keys.
                table.Add("FontRed", GetText(TEXT_STRING.RANK));
                table.Add("FontYellow", GetText(TEXT_STRING.RANK_MEDAL));
            }
            else if (prefix.CompareTo("InGame/Font") == 0)
            {
                // This prefix uses LOADING rather than SPLASH_LOADING, although both hold the same
                // text.
                table.Add("Loading", GetText(TEXT_STRING.LOADING));
            }

            // Every child GUIText whose name equals a key, including several with the same name,
            // gets that string. Children with no match keep their scene text.
            Component[] list = gameObject.GetComponentsInChildren(typeof(GUIText));
            // The work is children times keys, and at most two keys are ever added, so the loop
            // stays small.
            foreach (Component item in list)
            {
                // Hashtable enumeration order is unspecified, but the keys within one table are
                // distinct, so the order does not change the result.
                foreach (DictionaryEntry entry in table)
                {
                    // string.CompareTo is case-sensitive, so a child whose name differs only in
                    // letter case keeps its scene text.
                    if (((string)entry.Key).CompareTo(item.gameObject.name) == 0)
                    {
                        ((GUIText)item).text = (string)entry.Value;
                    }
                }
            }
        }
        // This is reached for both actions, and for any other value, so Start runs its work only
        // once.
        enabled = false;
    }
}
