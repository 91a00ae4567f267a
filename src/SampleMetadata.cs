/*
 * Carries a SampleMetadataOptions value alongside a dependency property's default value, so code
 * that receives this metadata can read Options to tell flagged properties apart.
 */
using System;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// 标记依赖属性的变化是否需要重绘曲线（DrawWaveBase.OnPropertyChanged 读取 Options）
    /// </summary>
    [Flags]
    public enum SampleMetadataOptions
    {
        None = 0,
        SampleOption = 1
    }

    public delegate void SampleOptionChangedDelegate();

    public class SampleMetadata : PropertyMetadata
    {
        public SampleMetadata(object defaultValue, SampleMetadataOptions options) : base(defaultValue)
        {
            Options = options;
        }

        public SampleMetadataOptions Options { get; private set; }
    }
}
