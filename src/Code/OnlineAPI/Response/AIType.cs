// Kind of an AI driver, kept as the AIInfo's level id: a ranking match's AIs come from the server (ResponseAIInfo), not from a level's table.
public enum AIType
{
    RANKING = -1
}
