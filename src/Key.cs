/// <summary>
/// Serializable enum with two values, next and back, in that order.
/// </summary>
[System.Serializable]
  public enum Key{next , back }
