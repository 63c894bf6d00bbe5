/*
 * Pairs a display name with a long id, both fixed at construction; ToString returns the name, so
 * lists show it while code reads Id.
 */
using System;

namespace PriroVo.Utils
{
	public class ComboItem
	{
		
		private string name;
		private long id;
        
        public ComboItem(string name, long id)
        {
			this.name = name;
            this.id = id;	
    	}
        
        public override String ToString()
        {
            return name;
        }
        
        public string Name
        {
        	get {return name;}
        }
        
        public long Id
        {
        	get {return id;}
        }
	}
}
