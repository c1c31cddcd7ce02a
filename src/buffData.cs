/*
 * Table row for a buff: name, type, gain value and description, keyed by id.
 */
using System;
using System.Collections.Generic;

public class buffData : BaseData
    {
        public int id;
        public string name;
        public int type;
		public int gain;
		public string desc;
   

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			id = ReadInt("id");
			name = ReadString("name");
			type = ReadInt("type");
			gain = ReadInt("gain");
			desc = ReadString("desc");
   		}

        public override int getId()
        {
            return id;
        }
    }
