/*
 * Marks plug-in classes and describes TA functions. UTModuleAttribute tags a class as a broker,
 * add-in, TA function set or line study set. TAFunctionAttribute describes one TA function: its
 * names, category, parameters, drawing type, and whether it plots on the base chart or an extended
 * chart.
 */
using System;    

namespace AddInFramework
{
    public enum ModuleTypes
    {        
        Broker,
        AddIn,
        TAFunctions,
        LineStudies
    }
    
    public class UTModuleAttribute : Attribute
    {
        public ModuleTypes ModuleType { get; set; }

        public UTModuleAttribute(ModuleTypes moduleType)
        {
            this.ModuleType = moduleType;
        }
    }

    public enum TAFunctionTypes
    { 
        HiLo,
        Line,
        TwoLines,
        Points,
        HorizontalZone,   
        HiLoAndLine,
        Bar2D,
        BarUpDown
    }

    public enum TAFunctionPlaces
    { 
        BaseChart,
        ExtChart
    }

    /// <summary>
    /// For adding info about TA function to FC        
    /// </summary>
    public class TAFunctionAttribute : Attribute
    {
        public string Category {get;set;}
        public string FullName {get;set;}
        public string ShortName {get;set;}
        public string Description {get;set;}
        public bool OnlyStocks {get;set;}
        /// <summary>
        /// ParameterNames, DefaultValues and ColorNames are each a single string, so any list
        /// format is left to the code that reads them.
        /// </summary>
        public string ParameterNames { get; set; }
        public string DefaultValues { get; set; }
        public int AdditionalPoints {get;set;}
        public TAFunctionTypes Type { get; set; }
        public TAFunctionPlaces Place { get; set; }
        public string ColorNames {get;set;}                   
    }
}
