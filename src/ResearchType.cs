/// <summary>
/// Has no named members; its values come only from default or casts.
/// </summary>
public enum ResearchType { }
