/*
 * Base class for dataset records in WPF. It registers a FullTextIndex string dependency property
 * with a null default, and the CLR property reads and writes it through GetValue and SetValue.
 */
using System;
using System.Windows;

namespace DiskAid.Datasets.BaseClasses
{
    public abstract class DatasetObject : DependencyObject
    {
        public static readonly DependencyProperty FullTextIndexProperty =
          DependencyProperty.Register("FullTextIndex", typeof(string), typeof(DatasetObject), new PropertyMetadata(null));

        public String FullTextIndex
        {
          get { return (String)GetValue(FullTextIndexProperty);   }
          set { SetValue(FullTextIndexProperty, value); }
        }
    }
}
