namespace IoTControlCenter
{
    // Параметры подключения оборудования: строка файла команды ID;IP;port;Thing;Service
    public struct TWConnectorParameters
    {
        public string ID;
        public string IP;
        public string port;
        public string ThingName;
        public string ServiceName;
    }

    // Команда от ThingWorx
    public struct TWBufferRecord
    {
        public int N, X, Y, T, G, V, D1, L0, L1, L2, L3, L4, P;
    }

    // Данные от оборудования
    public struct EquipmentRecord
    {
        public int n, s, c, p;
        public int m1, m2, m3, m4, m5, m6;
        public int l0, l1, l2, l3, l4, l5, l6;
        public int t1, t2, t3, t4, t5, t6;
        public int b1, b2, b3;
        public int t, l;
    }

    // Данные, принятые по UDP
    public struct UDPDataRecord
    {
        public string EquipmentType;
        public string EquipmentID;
        public int[] datas;
    }
}
