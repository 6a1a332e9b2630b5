/// <summary>
/// Lists the inventory item kinds as index values; COUNT_NUM_ITEM equals the number of kinds before
/// it, thirteen.
/// </summary>
[System.Serializable]
public enum InventoryItem {
    DEBUG_ITEM = 0,

    NAIFU = 1,

    HANDGAN = 2,

    HANDGAN_TAMA = 3,

    KAGI1 = 4,

    KAGI2 = 5,

    HIKAKIBOU = 6,

    KYUKYUYAKU = 7,

    TOKEINOHARI = 8,

    KAMIKIRE1 = 9,

    KAMIKIRE2 = 10,

    KAMIKIRE3 = 11,

    KAMIKIRE4 = 12,

    COUNT_NUM_ITEM = 13,
}
