/// <summary>
/// Banner placement choices, numbered from 1, so zero matches neither.
/// </summary>
public enum IronSourceBannerPosition
  {
    TOP = 1,
    BOTTOM = 2
  }
