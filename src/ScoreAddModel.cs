/*
 * Scores card-pair matches and tracks colour combos. Reset must run before PushMatch, because it
 * creates the two stacks. The stacks hold each pushed match type and score in step. A combo
 * continues only when the previous pushed type is of the same colour family. PopMatch removes the
 * last entry, so the next push compares against the one before it.
 */
using System.Collections.Generic;

public class ScoreAddModel : BaseSingleton<ScoreAddModel>
{
    public MatchType matchType;
    public int matchScore;
    public int comboIndex;

    Stack<MatchType> stackMatchType;
    Stack<int> stackMatchScore;

    public void Reset()
    {
        matchType = MatchType.Normal;
        matchScore = 0;
        comboIndex = 0;

        stackMatchType = new Stack<MatchType>();
        stackMatchScore = new Stack<int>();
    }

    public void PushMatch(CardKind card1, CardKind card2)
    {
        matchType = GetMatchType(card1, card2);
        switch (matchType)
        {
            case MatchType.Normal:
                // A normal match scores 5, resets the combo and is pushed too, so it breaks any
                // colour chain.
                matchScore = 5;
                comboIndex = 0;
                break;
            case MatchType.Black:
            case MatchType.PerfectSpade:
            case MatchType.PerfectClub:
                if (stackMatchType.Count > 0)
                {
                    if (stackMatchType.Peek() == MatchType.Black || stackMatchType.Peek() == MatchType.BlackAgain || stackMatchType.Peek() == MatchType.PerfectSpade || stackMatchType.Peek() == MatchType.PerfectClub)
                    {
                        // The stored score already includes any earlier perfect bonus. For
                        // example, Black, Black, PerfectSpade scores 10, then 20 as BlackAgain,
                        // then 20+10+20 = 50. A following Black then scores 60.
                        matchScore = stackMatchScore.Peek() + 10;
                        if (matchType != MatchType.PerfectSpade && matchType != MatchType.PerfectClub)
                        {
                            // Perfect types keep their own type even inside a chain, so only plain
                            // matches are relabelled as repeats.
                            matchType = MatchType.BlackAgain;
                        }
                        comboIndex += 1;
                    }
                    else
                    {
                        matchScore = 10;
                        comboIndex = 1;
                    }
                }
                else
                {
                    matchScore = 10;
                    comboIndex = 1;
                }
                if (matchType == MatchType.PerfectSpade || matchType == MatchType.PerfectClub)
                {
                    // The perfect bonus is added after the chain score, so it is carried into the
                    // next chain step.
                    matchScore += 20;
                }
                break;
            case MatchType.Red:
            case MatchType.PerfectHeart:
            case MatchType.PerfectDiamond:
                if (stackMatchType.Count > 0)
                {
                    if (stackMatchType.Peek() == MatchType.Red || stackMatchType.Peek() == MatchType.RedAgain || stackMatchType.Peek() == MatchType.PerfectHeart || stackMatchType.Peek() == MatchType.PerfectDiamond)
                    {
                        // This mirrors the black branch for the red family: the previous score
                        // plus 10, plain Red becomes RedAgain, and perfect types add 20.
                        matchScore = stackMatchScore.Peek() + 10;
                        if (matchType != MatchType.PerfectHeart && matchType != MatchType.PerfectDiamond)
                        {
                            matchType = MatchType.RedAgain;
                        }
                        comboIndex += 1;
                    }
                    else
                    {
                        matchScore = 10;
                        comboIndex = 1;
                    }
                }
                else
                {
                    matchScore = 10;
                    comboIndex = 1;
                }
                if (matchType == MatchType.PerfectHeart || matchType == MatchType.PerfectDiamond)
                {
                    matchScore += 20;
                }
                break;
        }
        stackMatchType.Push(matchType);
        stackMatchScore.Push(matchScore);
    }

    public void PopMatch(out MatchType type, out int score)
    {
        type = stackMatchType.Pop();
        // Stack<T>.Pop throws InvalidOperationException when the stack is empty, so callers must
        // only pop matches they pushed.
        score = stackMatchScore.Pop();
    }

    public static MatchType GetMatchType(CardKind cardSelected1, CardKind cardSelected2)
    {
        MatchType type = MatchType.Normal;

        if (cardSelected1 == cardSelected2)
        {
            // Identical kinds map to a MatchType by an offset of 5 from the card value. Two jokers
            // also take this branch.
            type = (MatchType)cardSelected1 + 5;
        }
        else if (cardSelected1 == CardKind.joker)
        {
            // With one joker, colour follows the other card's value: even gives Black and odd
            // gives Red.
            if ((int)cardSelected2 % 2 == 0)
            {
                type = MatchType.Black;
            }
            else
            {
                type = MatchType.Red;
            }
        }
        else if (cardSelected2 == CardKind.joker)
        {
            if ((int)cardSelected1 % 2 == 0)
            {
                type = MatchType.Black;
            }
            else
            {
                type = MatchType.Red;
            }
        }
        else if ((int)cardSelected1 % 2 == (int)cardSelected2 % 2)
        {
            if ((int)cardSelected1 % 2 == 0)
            {
                type = MatchType.Black;
            }
            else
            {
                type = MatchType.Red;
            }
        }

        return type;
    }
}
