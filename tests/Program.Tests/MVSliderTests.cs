/*
 * Checks that the slider clamps v to maximum and to the upper limit. It also checks that initV
 * sets v without raising ValueChanged, and that only a real change of v raises the event.
 */
using System;
using renbeRen.solvaTor.Controls;
using Xunit;

namespace Program.Tests
{
    public class MVSliderTests
    {
        [Fact]
        public void VIsHeldToMaximumAndUpperLimitAndOnlyAChangeRaises()
        {
            var slider = new MVSlider();
            int raised = 0;
            slider.ValueChanged += (s, e) => raised++;
            slider.maximum = 50;
            slider.initV = 70;
            Assert.Equal(50, slider.v);
            Assert.Equal(0, raised);

            slider.initUpperLimit = 30;
            Assert.Equal(30, slider.v);
            Assert.Equal(1, raised);

            // 40 is above the upper limit of 30, so v stays 30 and nothing is raised.
            slider.v = 40;
            Assert.Equal(30, slider.v);
            Assert.Equal(1, raised);

            slider.v = 10;
            Assert.Equal(2, raised);
            // Setting the value v already holds raises nothing, and initV never raises, so the
            // count stays at 2.
            slider.v = 10;
            slider.initV = 20;
            Assert.Equal(2, raised);
            Assert.Equal(20, slider.v);
        }
    }
}
