/// <summary>
/// Enum of ten video cases, numbered 0 to 9 in declared order.
/// </summary>
public enum VideoResquet
{
	win_double, failed_get_points, get_one_life, double_idle_cash, double_output_by_rain, add_three_cards,
	retry_add_booster, free_gems, watch_add_3cards, more_gems_chest
}
